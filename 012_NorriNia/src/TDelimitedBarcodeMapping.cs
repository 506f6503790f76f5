/*
 * Describes one delimited-barcode layout as a RemObjects SDK complex type: a map name, a separator
 * string, a field count, five integer field positions and a date format string. Every property
 * setter stores its value and then raises a change notification under the property's name.
 * ReadComplex and WriteComplex stream all nine values in one of two fixed sequences, chosen by the
 * serializer's RecordStrictOrder flag. The two methods must stay mirror images of each other. The
 * activator gives the SDK a way to create an empty instance for ReadComplex to fill.
 */
using System;
using System.Reflection;
using RemObjects.SDK;

namespace NorriNia
{
  /// <summary>
  /// The Remotable attribute ties this type to its activator, so the SDK can create and stream it
  /// by itself, for example as an element of TDelimitedBarcodeSettings.Maps.
  /// </summary>
  [Remotable(ActivatorClass=typeof (TDelimitedBarcodeMapping_Activator))]
  [Obfuscation(Exclude=true)]
  public class TDelimitedBarcodeMapping : RemObjects.SDK.Types.ComplexType
  {

    private string __MapName;
    private string __Separator;
    /// <summary>
    /// These six integers are stored and streamed unchanged. Nothing in this class checks that they
    /// are non-negative, distinct or below MaxFields, so any such rule belongs to the code that
    /// uses the mapping.
    /// </summary>
    private int __MaxFields;
    private int __ArtnoField;
    private int __BarcodeField;
    private int __SerialNoField;
    private int __BatchNoField;
    private int __BestBeforeDateField;
    private string __BestBeforeDateFormat;

    [StreamAs(StreamingFormat.WideString)]
    virtual public string MapName
    {
      get
      {
        return this.__MapName;
      }
      set
      {
        this.__MapName = value;
        // The string passed here is what change listeners receive, so it must match the property
        // name exactly. If the property is renamed and this literal is not, the change is
        // announced under the old name.
        this.TriggerPropertyChanged("MapName");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string Separator
    {
      get
      {
        return this.__Separator;
      }
      set
      {
        this.__Separator = value;
        this.TriggerPropertyChanged("Separator");
      }
    }

    virtual public int MaxFields
    {
      get
      {
        return this.__MaxFields;
      }
      set
      {
        this.__MaxFields = value;
        this.TriggerPropertyChanged("MaxFields");
      }
    }

    virtual public int ArtnoField
    {
      get
      {
        return this.__ArtnoField;
      }
      set
      {
        this.__ArtnoField = value;
        this.TriggerPropertyChanged("ArtnoField");
      }
    }

    virtual public int BarcodeField
    {
      get
      {
        return this.__BarcodeField;
      }
      set
      {
        this.__BarcodeField = value;
        this.TriggerPropertyChanged("BarcodeField");
      }
    }

    virtual public int SerialNoField
    {
      get
      {
        return this.__SerialNoField;
      }
      set
      {
        this.__SerialNoField = value;
        this.TriggerPropertyChanged("SerialNoField");
      }
    }

    virtual public int BatchNoField
    {
      get
      {
        return this.__BatchNoField;
      }
      set
      {
        this.__BatchNoField = value;
        this.TriggerPropertyChanged("BatchNoField");
      }
    }

    virtual public int BestBeforeDateField
    {
      get
      {
        return this.__BestBeforeDateField;
      }
      set
      {
        this.__BestBeforeDateField = value;
        this.TriggerPropertyChanged("BestBeforeDateField");
      }
    }

    [StreamAs(StreamingFormat.WideString)]
    virtual public string BestBeforeDateFormat
    {
      get
      {
        return this.__BestBeforeDateFormat;
      }
      set
      {
        this.__BestBeforeDateFormat = value;
        this.TriggerPropertyChanged("BestBeforeDateFormat");
      }
    }

    /// <summary>
    /// Reads by name in declaration order when RecordStrictOrder is set, and in alphabetical order
    /// otherwise. Each branch must list the same names in the same sequence as the matching branch
    /// of WriteComplex. Values go through the setters, so each read fires one change notification
    /// per property.
    /// </summary>
    public override void ReadComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.MapName = aSerializer.ReadWideString("MapName");
        this.Separator = aSerializer.ReadWideString("Separator");
        this.MaxFields = aSerializer.ReadInt32("MaxFields");
        this.ArtnoField = aSerializer.ReadInt32("ArtnoField");
        this.BarcodeField = aSerializer.ReadInt32("BarcodeField");
        this.SerialNoField = aSerializer.ReadInt32("SerialNoField");
        this.BatchNoField = aSerializer.ReadInt32("BatchNoField");
        this.BestBeforeDateField = aSerializer.ReadInt32("BestBeforeDateField");
        this.BestBeforeDateFormat = aSerializer.ReadWideString("BestBeforeDateFormat");
      }
      else
      {
        // The order here is alphabetical: BestBeforeDateField comes before BestBeforeDateFormat
        // because "Fi" sorts before "Fo", MapName before MaxFields ('p' before 'x'), and Separator
        // before SerialNoField ('p' before 'r'). A new field goes into its sorted slot here and in
        // WriteComplex.
        this.ArtnoField = aSerializer.ReadInt32("ArtnoField");
        this.BarcodeField = aSerializer.ReadInt32("BarcodeField");
        this.BatchNoField = aSerializer.ReadInt32("BatchNoField");
        this.BestBeforeDateField = aSerializer.ReadInt32("BestBeforeDateField");
        this.BestBeforeDateFormat = aSerializer.ReadWideString("BestBeforeDateFormat");
        this.MapName = aSerializer.ReadWideString("MapName");
        this.MaxFields = aSerializer.ReadInt32("MaxFields");
        this.Separator = aSerializer.ReadWideString("Separator");
        this.SerialNoField = aSerializer.ReadInt32("SerialNoField");
      }
    }

    /// <summary>
    /// Writes the same nine values in the two sequences ReadComplex expects. Adding a property
    /// means adding it to both branches of both methods.
    /// </summary>
    public override void WriteComplex(Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("MapName", this.MapName);
        aSerializer.WriteWideString("Separator", this.Separator);
        aSerializer.WriteInt32("MaxFields", this.MaxFields);
        aSerializer.WriteInt32("ArtnoField", this.ArtnoField);
        aSerializer.WriteInt32("BarcodeField", this.BarcodeField);
        aSerializer.WriteInt32("SerialNoField", this.SerialNoField);
        aSerializer.WriteInt32("BatchNoField", this.BatchNoField);
        aSerializer.WriteInt32("BestBeforeDateField", this.BestBeforeDateField);
        aSerializer.WriteWideString("BestBeforeDateFormat", this.BestBeforeDateFormat);
      }
      else
      {
        aSerializer.WriteInt32("ArtnoField", this.ArtnoField);
        aSerializer.WriteInt32("BarcodeField", this.BarcodeField);
        aSerializer.WriteInt32("BatchNoField", this.BatchNoField);
        aSerializer.WriteInt32("BestBeforeDateField", this.BestBeforeDateField);
        aSerializer.WriteWideString("BestBeforeDateFormat", this.BestBeforeDateFormat);
        aSerializer.WriteWideString("MapName", this.MapName);
        aSerializer.WriteInt32("MaxFields", this.MaxFields);
        aSerializer.WriteWideString("Separator", this.Separator);
        aSerializer.WriteInt32("SerialNoField", this.SerialNoField);
      }
    }
  }

  /// <summary>
  /// Parameterless factory for TDelimitedBarcodeMapping, named by the Remotable attribute on that
  /// class.
  /// </summary>
  [ActivatorAttribute()]
  [Obfuscation(Exclude=true, ApplyToMembers=false)]
  public class TDelimitedBarcodeMapping_Activator: TypeActivator
  {
    /// <summary>
    /// Activator used to create instances of the class TDelimitedBarcodeMapping.
    /// </summary>
    public TDelimitedBarcodeMapping_Activator () {}

    /// <summary>
    /// Called when a new instance is needed.
    /// </summary>
    public override object CreateInstance() { return new TDelimitedBarcodeMapping(); }
  }
}
