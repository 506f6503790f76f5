/*
 * Defines wire types for a RemObjects SDK service: license feature counters, delivery-way requests
 * and lists, a text line, and a nested print template built from rows and row items. The types
 * keep their data in private fields behind virtual properties whose setters raise a change
 * notification, and they move those properties through a Serializer in ReadComplex and
 * WriteComplex. Both methods branch on RecordStrictOrder. When it is set, most types stream their
 * own fields in declaration order and the request types defer to their base class. Otherwise every
 * type streams its fields sorted by name, and each read sequence mirrors the matching write
 * sequence. Each type is paired with an activator class, named in its Remotable attribute, whose
 * CreateInstance returns a new empty object of that type.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia {
/// <summary>
/// Ten Int64 counters streamed as a flat record. It derives straight from ComplexType, so no
/// inherited fields take part in its ReadComplex or WriteComplex.
/// </summary>
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TGetLicenseFeaturesResponse_Activator))]
[System.Reflection.Obfuscation(Exclude=true)]
public class TGetLicenseFeaturesResponse : RemObjects.SDK.Types.ComplexType {
  /// <summary>
  /// Backing field for Bestallning. Like the other nine counters, it is assigned only in its
  /// property setter, so every change goes through the notification.
  /// </summary>
  private Int64 __Bestallning;
  public virtual Int64 Bestallning { 
    get { return __Bestallning; }
    // The setter stores the value first and then notifies with the literal property name, so a
    // listener that reads the property sees the new value. The string is not derived from the
    // property, so a rename must update it too.
    set { __Bestallning=value; TriggerPropertyChanged("Bestallning"); }
  }

  private Int64 __Inleverans;
  public virtual Int64 Inleverans { 
    get { return __Inleverans; }
    set { __Inleverans=value; TriggerPropertyChanged("Inleverans"); }
  }

  private Int64 __InleveransMixad;
  public virtual Int64 InleveransMixad { 
    get { return __InleveransMixad; }
    set { __InleveransMixad=value; TriggerPropertyChanged("InleveransMixad"); }
  }

  private Int64 __Inventering;
  public virtual Int64 Inventering { 
    get { return __Inventering; }
    set { __Inventering=value; TriggerPropertyChanged("Inventering"); }
  }

  private Int64 __ManuellInleverans;
  public virtual Int64 ManuellInleverans { 
    get { return __ManuellInleverans; }
    set { __ManuellInleverans=value; TriggerPropertyChanged("ManuellInleverans"); }
  }

  private Int64 __ManuellUtleverans;
  public virtual Int64 ManuellUtleverans { 
    get { return __ManuellUtleverans; }
    set { __ManuellUtleverans=value; TriggerPropertyChanged("ManuellUtleverans"); }
  }

  private Int64 __OrderLeverans;
  public virtual Int64 OrderLeverans { 
    get { return __OrderLeverans; }
    set { __OrderLeverans=value; TriggerPropertyChanged("OrderLeverans"); }
  }

  private Int64 __OrderPlock;
  public virtual Int64 OrderPlock { 
    get { return __OrderPlock; }
    set { __OrderPlock=value; TriggerPropertyChanged("OrderPlock"); }
  }

  private Int64 __OrderOnline;
  public virtual Int64 OrderOnline { 
    get { return __OrderOnline; }
    set { __OrderOnline=value; TriggerPropertyChanged("OrderOnline"); }
  }

  private Int64 __PlaceraArtikel;
  public virtual Int64 PlaceraArtikel { 
    get { return __PlaceraArtikel; }
    set { __PlaceraArtikel=value; TriggerPropertyChanged("PlaceraArtikel"); }
  }

  /// <summary>
  /// Assigns through the properties rather than the backing fields, so reading one record raises
  /// ten change notifications, one per counter.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    // Both branches read the same ten names and differ only in position. Strict order puts
    // OrderPlock eighth and OrderOnline ninth as declared, while the name-sorted branch swaps them
    // because "OrderOnline" sorts before "OrderPlock".
    if( aSerializer.RecordStrictOrder ) {
      Bestallning = aSerializer.ReadInt64("Bestallning");
      Inleverans = aSerializer.ReadInt64("Inleverans");
      InleveransMixad = aSerializer.ReadInt64("InleveransMixad");
      Inventering = aSerializer.ReadInt64("Inventering");
      ManuellInleverans = aSerializer.ReadInt64("ManuellInleverans");
      ManuellUtleverans = aSerializer.ReadInt64("ManuellUtleverans");
      OrderLeverans = aSerializer.ReadInt64("OrderLeverans");
      OrderPlock = aSerializer.ReadInt64("OrderPlock");
      OrderOnline = aSerializer.ReadInt64("OrderOnline");
      PlaceraArtikel = aSerializer.ReadInt64("PlaceraArtikel");
      return;
    }
    // Name-sorted order. It has to stay in step with the sorted branch of WriteComplex, since a
    // swapped pair here would assign two written values to each other's properties.
    Bestallning = aSerializer.ReadInt64("Bestallning");
    Inleverans = aSerializer.ReadInt64("Inleverans");
    InleveransMixad = aSerializer.ReadInt64("InleveransMixad");
    Inventering = aSerializer.ReadInt64("Inventering");
    ManuellInleverans = aSerializer.ReadInt64("ManuellInleverans");
    ManuellUtleverans = aSerializer.ReadInt64("ManuellUtleverans");
    OrderLeverans = aSerializer.ReadInt64("OrderLeverans");
    OrderOnline = aSerializer.ReadInt64("OrderOnline");
    OrderPlock = aSerializer.ReadInt64("OrderPlock");
    PlaceraArtikel = aSerializer.ReadInt64("PlaceraArtikel");
  }

  /// <summary>
  /// Mirrors ReadComplex field for field. Adding a counter means adding it to all four sequences:
  /// in declaration order in the strict branches and at its sorted position in the others.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      aSerializer.WriteInt64("Bestallning", Bestallning);
      aSerializer.WriteInt64("Inleverans", Inleverans);
      aSerializer.WriteInt64("InleveransMixad", InleveransMixad);
      aSerializer.WriteInt64("Inventering", Inventering);
      aSerializer.WriteInt64("ManuellInleverans", ManuellInleverans);
      aSerializer.WriteInt64("ManuellUtleverans", ManuellUtleverans);
      aSerializer.WriteInt64("OrderLeverans", OrderLeverans);
      aSerializer.WriteInt64("OrderPlock", OrderPlock);
      aSerializer.WriteInt64("OrderOnline", OrderOnline);
      aSerializer.WriteInt64("PlaceraArtikel", PlaceraArtikel);
      return;
    }
    // Sorted by name, so the tail runs OrderLeverans, OrderOnline, OrderPlock, PlaceraArtikel,
    // unlike the strict branch above.
    aSerializer.WriteInt64("Bestallning", Bestallning);
    aSerializer.WriteInt64("Inleverans", Inleverans);
    aSerializer.WriteInt64("InleveransMixad", InleveransMixad);
    aSerializer.WriteInt64("Inventering", Inventering);
    aSerializer.WriteInt64("ManuellInleverans", ManuellInleverans);
    aSerializer.WriteInt64("ManuellUtleverans", ManuellUtleverans);
    aSerializer.WriteInt64("OrderLeverans", OrderLeverans);
    aSerializer.WriteInt64("OrderOnline", OrderOnline);
    aSerializer.WriteInt64("OrderPlock", OrderPlock);
    aSerializer.WriteInt64("PlaceraArtikel", PlaceraArtikel);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TGetLicenseFeaturesResponse_Activator : RemObjects.SDK.TypeActivator {
  /// <summary>
  /// Returns a new object whose ten counters all start at zero.
  /// </summary>
  public override object CreateInstance() {
    return new TGetLicenseFeaturesResponse();
  }
}

/// <summary>
/// Adds no fields of its own and streams only the inherited AccessKey and UserId.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TGetLicenseFeaturesRequest_Activator))]
public class TGetLicenseFeaturesRequest : TGenericRequest {
  /// <summary>
  /// In strict order the base class decides the layout. Otherwise the two inherited members are
  /// read here directly, sorted by name as AccessKey, then UserId.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      base.ReadComplex(aSerializer);
      return;
    }
    AccessKey = aSerializer.ReadWideString("AccessKey");
    UserId = aSerializer.ReadInt64("UserId");
  }

  /// <summary>
  /// Must mirror ReadComplex: the base layout in strict order, otherwise AccessKey as a wide string
  /// followed by UserId as an Int64.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      base.WriteComplex(aSerializer);
      return;
    }
    // This branch names the inherited members itself instead of calling the base, so a member
    // added to the base class would not be written here unless it is also listed.
    aSerializer.WriteWideString("AccessKey", AccessKey);
    aSerializer.WriteInt64("UserId", UserId);
  }

}

/// <summary>
/// Derives from the generic request activator rather than TypeActivator and overrides
/// CreateInstance so that the derived request type is what gets created.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TGetLicenseFeaturesRequest_Activator : TGenericRequest_Activator {
  public override object CreateInstance() {
    return new TGetLicenseFeaturesRequest();
  }
}

/// <summary>
/// Wrapper around one wide-string field.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TTextLine_Activator))]
public class TTextLine : RemObjects.SDK.Types.ComplexType {
  private string __AText;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string AText { 
    get { return __AText; }
    set { __AText=value; TriggerPropertyChanged("AText"); }
  }

  /// <summary>
  /// With only one field, both branches read the same single value, so the RecordStrictOrder test
  /// does not change the result here.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      AText = aSerializer.ReadWideString("AText");
      return;
    }
    AText = aSerializer.ReadWideString("AText");
  }

  /// <summary>
  /// Writes AText as a wide string in either branch, matching the StreamAs attribute on the
  /// property.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      aSerializer.WriteWideString("AText", AText);
      return;
    }
    aSerializer.WriteWideString("AText", AText);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TTextLine_Activator : RemObjects.SDK.TypeActivator {
  /// <summary>
  /// Returns a new line whose AText is null.
  /// </summary>
  public override object CreateInstance() {
    return new TTextLine();
  }
}

/// <summary>
/// Adds an Items array to the inherited ErrorCode, Message and Success members.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TGetWaysOfDeliveryResponse_Activator))]
public class TGetWaysOfDeliveryResponse : TGenericResponse {
  private TWayOfDeliveryItem[] __Items;
  public virtual TWayOfDeliveryItem[] Items { 
    get { return __Items; }
    set { __Items=value; TriggerPropertyChanged("Items"); }
  }

  /// <summary>
  /// Strict order reads the inherited members first through the base and then Items, so Items comes
  /// last in this branch.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      base.ReadComplex(aSerializer);
      Items = (TWayOfDeliveryItem[])aSerializer.Read("Items", typeof(TWayOfDeliveryItem[]), StreamingFormat.Default);
      return;
    }
    // Name-sorted order interleaves Items among the inherited members as ErrorCode, Items,
    // Message, Success. Items is second here, whereas in strict order it follows everything the
    // base reads.
    ErrorCode = aSerializer.ReadInt64("ErrorCode");
    Items = (TWayOfDeliveryItem[])aSerializer.Read("Items", typeof(TWayOfDeliveryItem[]), StreamingFormat.Default);
    Message = aSerializer.ReadWideString("Message");
    Success = aSerializer.ReadBoolean("Success");
  }

  /// <summary>
  /// Must stay the mirror of ReadComplex in both branches. Items is written with
  /// typeof(TWayOfDeliveryItem[]), the same type ReadComplex casts back to.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      base.WriteComplex(aSerializer);
      aSerializer.Write("Items", Items, typeof(TWayOfDeliveryItem[]), StreamingFormat.Default);
      return;
    }
    // Writes the inherited members by hand instead of calling the base, so a member added to the
    // base would not appear in this branch unless it is listed here and in the sorted branch of
    // ReadComplex.
    aSerializer.WriteInt64("ErrorCode", ErrorCode);
    aSerializer.Write("Items", Items, typeof(TWayOfDeliveryItem[]), StreamingFormat.Default);
    aSerializer.WriteWideString("Message", Message);
    aSerializer.WriteBoolean("Success", Success);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TGetWaysOfDeliveryResponse_Activator : TGenericResponse_Activator {
  public override object CreateInstance() {
    // Returns a new response whose Items array is null until it is set.
    return new TGetWaysOfDeliveryResponse();
  }
}

/// <summary>
/// Same shape as the license-features request: only the inherited AccessKey and UserId are
/// streamed.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TGetWaysOfDeliveryRequest_Activator))]
public class TGetWaysOfDeliveryRequest : TGenericRequest {
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      base.ReadComplex(aSerializer);
      return;
    }
    // Sorted order is AccessKey, then UserId, matching the sorted branch of WriteComplex below.
    AccessKey = aSerializer.ReadWideString("AccessKey");
    UserId = aSerializer.ReadInt64("UserId");
  }

  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      base.WriteComplex(aSerializer);
      return;
    }
    aSerializer.WriteWideString("AccessKey", AccessKey);
    aSerializer.WriteInt64("UserId", UserId);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TGetWaysOfDeliveryRequest_Activator : TGenericRequest_Activator {
  /// <summary>
  /// Returns a new request of the derived type rather than the generic one.
  /// </summary>
  public override object CreateInstance() {
    return new TGetWaysOfDeliveryRequest();
  }
}

/// <summary>
/// One delivery option with a Code and a Name, both streamed as wide strings.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TWayOfDeliveryItem_Activator))]
public class TWayOfDeliveryItem : RemObjects.SDK.Types.ComplexType {
  private string __Code;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string Code { 
    get { return __Code; }
    set { __Code=value; TriggerPropertyChanged("Code"); }
  }

  private string __Name;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string Name { 
    get { return __Name; }
    set { __Name=value; TriggerPropertyChanged("Name"); }
  }

  /// <summary>
  /// Code already sorts before Name, so declaration order and sorted order coincide and both
  /// branches read the same sequence.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      Code = aSerializer.ReadWideString("Code");
      Name = aSerializer.ReadWideString("Name");
      return;
    }
    Code = aSerializer.ReadWideString("Code");
    Name = aSerializer.ReadWideString("Name");
  }

  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      aSerializer.WriteWideString("Code", Code);
      aSerializer.WriteWideString("Name", Name);
      return;
    }
    aSerializer.WriteWideString("Code", Code);
    aSerializer.WriteWideString("Name", Name);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TWayOfDeliveryItem_Activator : RemObjects.SDK.TypeActivator {
  /// <summary>
  /// Returns a new item with Code and Name null.
  /// </summary>
  public override object CreateInstance() {
    return new TWayOfDeliveryItem();
  }
}

/// <summary>
/// One line of a print template, holding layout values, a data string and an array of row items.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TPrintTemplateRow_Activator))]
public class TPrintTemplateRow : RemObjects.SDK.Types.ComplexType {
  /// <summary>
  /// align, fontstyle and rowtype go through the generic Read and Write with their declared type
  /// and a cast, while fontsize and the two widths are plain Int32 values.
  /// </summary>
  private TPrintTemplateAlignment __align;
  public virtual TPrintTemplateAlignment align { 
    get { return __align; }
    set { __align=value; TriggerPropertyChanged("align"); }
  }

  private int __fontsize;
  public virtual int fontsize { 
    get { return __fontsize; }
    set { __fontsize=value; TriggerPropertyChanged("fontsize"); }
  }

  private TPrintTemplateFontStyle __fontstyle;
  public virtual TPrintTemplateFontStyle fontstyle { 
    get { return __fontstyle; }
    set { __fontstyle=value; TriggerPropertyChanged("fontstyle"); }
  }

  private TPrintTemplateRowType __rowtype;
  public virtual TPrintTemplateRowType rowtype { 
    get { return __rowtype; }
    set { __rowtype=value; TriggerPropertyChanged("rowtype"); }
  }

  private int __maxwidth;
  public virtual int maxwidth { 
    get { return __maxwidth; }
    set { __maxwidth=value; TriggerPropertyChanged("maxwidth"); }
  }

  private int __minwidth;
  public virtual int minwidth { 
    get { return __minwidth; }
    set { __minwidth=value; TriggerPropertyChanged("minwidth"); }
  }

  private string __data;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string data { 
    get { return __data; }
    set { __data=value; TriggerPropertyChanged("data"); }
  }

  private TPrintTemplateRowItem[] __items;
  public virtual TPrintTemplateRowItem[] items { 
    get { return __items; }
    set { __items=value; TriggerPropertyChanged("items"); }
  }

  /// <summary>
  /// Strict order follows declaration: align, fontsize, fontstyle, rowtype, maxwidth, minwidth,
  /// data, items.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      align = (TPrintTemplateAlignment)aSerializer.Read("align", typeof(TPrintTemplateAlignment), StreamingFormat.Default);
      fontsize = aSerializer.ReadInt32("fontsize");
      fontstyle = (TPrintTemplateFontStyle)aSerializer.Read("fontstyle", typeof(TPrintTemplateFontStyle), StreamingFormat.Default);
      rowtype = (TPrintTemplateRowType)aSerializer.Read("rowtype", typeof(TPrintTemplateRowType), StreamingFormat.Default);
      maxwidth = aSerializer.ReadInt32("maxwidth");
      minwidth = aSerializer.ReadInt32("minwidth");
      data = aSerializer.ReadWideString("data");
      items = (TPrintTemplateRowItem[])aSerializer.Read("items", typeof(TPrintTemplateRowItem[]), StreamingFormat.Default);
      return;
    }
    // Sorted order moves data to second and rowtype to last: align, data, fontsize, fontstyle,
    // items, maxwidth, minwidth, rowtype.
    align = (TPrintTemplateAlignment)aSerializer.Read("align", typeof(TPrintTemplateAlignment), StreamingFormat.Default);
    data = aSerializer.ReadWideString("data");
    fontsize = aSerializer.ReadInt32("fontsize");
    fontstyle = (TPrintTemplateFontStyle)aSerializer.Read("fontstyle", typeof(TPrintTemplateFontStyle), StreamingFormat.Default);
    items = (TPrintTemplateRowItem[])aSerializer.Read("items", typeof(TPrintTemplateRowItem[]), StreamingFormat.Default);
    maxwidth = aSerializer.ReadInt32("maxwidth");
    minwidth = aSerializer.ReadInt32("minwidth");
    rowtype = (TPrintTemplateRowType)aSerializer.Read("rowtype", typeof(TPrintTemplateRowType), StreamingFormat.Default);
  }

  /// <summary>
  /// Each branch writes exactly the sequence that the matching ReadComplex branch reads. Reordering
  /// one without the other shifts every later field onto the wrong property.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      aSerializer.Write("align", align, typeof(TPrintTemplateAlignment), StreamingFormat.Default);
      aSerializer.WriteInt32("fontsize", fontsize);
      aSerializer.Write("fontstyle", fontstyle, typeof(TPrintTemplateFontStyle), StreamingFormat.Default);
      aSerializer.Write("rowtype", rowtype, typeof(TPrintTemplateRowType), StreamingFormat.Default);
      aSerializer.WriteInt32("maxwidth", maxwidth);
      aSerializer.WriteInt32("minwidth", minwidth);
      aSerializer.WriteWideString("data", data);
      aSerializer.Write("items", items, typeof(TPrintTemplateRowItem[]), StreamingFormat.Default);
      return;
    }
    aSerializer.Write("align", align, typeof(TPrintTemplateAlignment), StreamingFormat.Default);
    aSerializer.WriteWideString("data", data);
    aSerializer.WriteInt32("fontsize", fontsize);
    aSerializer.Write("fontstyle", fontstyle, typeof(TPrintTemplateFontStyle), StreamingFormat.Default);
    aSerializer.Write("items", items, typeof(TPrintTemplateRowItem[]), StreamingFormat.Default);
    aSerializer.WriteInt32("maxwidth", maxwidth);
    aSerializer.WriteInt32("minwidth", minwidth);
    aSerializer.Write("rowtype", rowtype, typeof(TPrintTemplateRowType), StreamingFormat.Default);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TPrintTemplateRow_Activator : RemObjects.SDK.TypeActivator {
  /// <summary>
  /// Returns a new row with fontsize and both widths at zero and with data and items null.
  /// </summary>
  public override object CreateInstance() {
    return new TPrintTemplateRow();
  }
}

/// <summary>
/// A named template made of three arrays, header, rows and footer, each holding TPrintTemplateRow
/// objects, which in turn hold TPrintTemplateRowItem arrays.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TPrintTemplate_Activator))]
public class TPrintTemplate : RemObjects.SDK.Types.ComplexType {
  private string __name;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string name { 
    get { return __name; }
    set { __name=value; TriggerPropertyChanged("name"); }
  }

  private TPrintTemplateRow[] __header;
  public virtual TPrintTemplateRow[] header { 
    get { return __header; }
    set { __header=value; TriggerPropertyChanged("header"); }
  }

  private TPrintTemplateRow[] __rows;
  public virtual TPrintTemplateRow[] rows { 
    get { return __rows; }
    set { __rows=value; TriggerPropertyChanged("rows"); }
  }

  private TPrintTemplateRow[] __footer;
  public virtual TPrintTemplateRow[] footer { 
    get { return __footer; }
    set { __footer=value; TriggerPropertyChanged("footer"); }
  }

  /// <summary>
  /// Strict order is name, header, rows, footer, as declared.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      name = aSerializer.ReadWideString("name");
      header = (TPrintTemplateRow[])aSerializer.Read("header", typeof(TPrintTemplateRow[]), StreamingFormat.Default);
      rows = (TPrintTemplateRow[])aSerializer.Read("rows", typeof(TPrintTemplateRow[]), StreamingFormat.Default);
      footer = (TPrintTemplateRow[])aSerializer.Read("footer", typeof(TPrintTemplateRow[]), StreamingFormat.Default);
      return;
    }
    // Sorted order is footer, header, name, rows, so footer is read first here and last in the
    // strict branch.
    footer = (TPrintTemplateRow[])aSerializer.Read("footer", typeof(TPrintTemplateRow[]), StreamingFormat.Default);
    header = (TPrintTemplateRow[])aSerializer.Read("header", typeof(TPrintTemplateRow[]), StreamingFormat.Default);
    name = aSerializer.ReadWideString("name");
    rows = (TPrintTemplateRow[])aSerializer.Read("rows", typeof(TPrintTemplateRow[]), StreamingFormat.Default);
  }

  /// <summary>
  /// Mirrors ReadComplex. All three arrays are written with typeof(TPrintTemplateRow[]), the same
  /// type ReadComplex casts back to.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      aSerializer.WriteWideString("name", name);
      aSerializer.Write("header", header, typeof(TPrintTemplateRow[]), StreamingFormat.Default);
      aSerializer.Write("rows", rows, typeof(TPrintTemplateRow[]), StreamingFormat.Default);
      aSerializer.Write("footer", footer, typeof(TPrintTemplateRow[]), StreamingFormat.Default);
      return;
    }
    aSerializer.Write("footer", footer, typeof(TPrintTemplateRow[]), StreamingFormat.Default);
    aSerializer.Write("header", header, typeof(TPrintTemplateRow[]), StreamingFormat.Default);
    aSerializer.WriteWideString("name", name);
    aSerializer.Write("rows", rows, typeof(TPrintTemplateRow[]), StreamingFormat.Default);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TPrintTemplate_Activator : RemObjects.SDK.TypeActivator {
  public override object CreateInstance() {
    // Returns a new template with its name and all three row arrays null.
    return new TPrintTemplate();
  }
}

/// <summary>
/// One item inside a print row: a datatype value and an align value, four wide strings (data,
/// format, dataset, datafield) and two Int32 widths.
/// </summary>
[System.Reflection.Obfuscation(Exclude=true)]
[RemObjects.SDK.Remotable(ActivatorClass=typeof(TPrintTemplateRowItem_Activator))]
public class TPrintTemplateRowItem : RemObjects.SDK.Types.ComplexType {
  private TPrintDataTypes __datatype;
  public virtual TPrintDataTypes datatype { 
    get { return __datatype; }
    set { __datatype=value; TriggerPropertyChanged("datatype"); }
  }

  private TPrintTemplateAlignment __align;
  public virtual TPrintTemplateAlignment align { 
    get { return __align; }
    set { __align=value; TriggerPropertyChanged("align"); }
  }

  private string __data;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string data { 
    get { return __data; }
    set { __data=value; TriggerPropertyChanged("data"); }
  }

  private string __format;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string format { 
    get { return __format; }
    set { __format=value; TriggerPropertyChanged("format"); }
  }

  private string __dataset;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string dataset { 
    get { return __dataset; }
    set { __dataset=value; TriggerPropertyChanged("dataset"); }
  }

  private string __datafield;
  [RemObjects.SDK.StreamAsAttribute(StreamingFormat.WideString)]
  public virtual string datafield { 
    get { return __datafield; }
    set { __datafield=value; TriggerPropertyChanged("datafield"); }
  }

  private int __minwidth;
  public virtual int minwidth { 
    get { return __minwidth; }
    set { __minwidth=value; TriggerPropertyChanged("minwidth"); }
  }

  private int __maxwidth;
  public virtual int maxwidth { 
    get { return __maxwidth; }
    set { __maxwidth=value; TriggerPropertyChanged("maxwidth"); }
  }

  /// <summary>
  /// Strict order starts with datatype, then align, as declared, and ends with minwidth before
  /// maxwidth.
  /// </summary>
  public override void ReadComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      datatype = (TPrintDataTypes)aSerializer.Read("datatype", typeof(TPrintDataTypes), StreamingFormat.Default);
      align = (TPrintTemplateAlignment)aSerializer.Read("align", typeof(TPrintTemplateAlignment), StreamingFormat.Default);
      data = aSerializer.ReadWideString("data");
      format = aSerializer.ReadWideString("format");
      dataset = aSerializer.ReadWideString("dataset");
      datafield = aSerializer.ReadWideString("datafield");
      minwidth = aSerializer.ReadInt32("minwidth");
      maxwidth = aSerializer.ReadInt32("maxwidth");
      return;
    }
    // Sorted order moves datatype to fifth, after dataset, and puts maxwidth before minwidth, the
    // reverse of the strict branch. datafield precedes dataset because "f" sorts before "s".
    align = (TPrintTemplateAlignment)aSerializer.Read("align", typeof(TPrintTemplateAlignment), StreamingFormat.Default);
    data = aSerializer.ReadWideString("data");
    datafield = aSerializer.ReadWideString("datafield");
    dataset = aSerializer.ReadWideString("dataset");
    datatype = (TPrintDataTypes)aSerializer.Read("datatype", typeof(TPrintDataTypes), StreamingFormat.Default);
    format = aSerializer.ReadWideString("format");
    maxwidth = aSerializer.ReadInt32("maxwidth");
    minwidth = aSerializer.ReadInt32("minwidth");
  }

  /// <summary>
  /// Must mirror ReadComplex. Since minwidth and maxwidth are both Int32, swapping them in only one
  /// branch would not fail but would exchange the two limits.
  /// </summary>
  public override void WriteComplex(RemObjects.SDK.Serializer aSerializer) {
    if( aSerializer.RecordStrictOrder ) {
      aSerializer.Write("datatype", datatype, typeof(TPrintDataTypes), StreamingFormat.Default);
      aSerializer.Write("align", align, typeof(TPrintTemplateAlignment), StreamingFormat.Default);
      aSerializer.WriteWideString("data", data);
      aSerializer.WriteWideString("format", format);
      aSerializer.WriteWideString("dataset", dataset);
      aSerializer.WriteWideString("datafield", datafield);
      aSerializer.WriteInt32("minwidth", minwidth);
      aSerializer.WriteInt32("maxwidth", maxwidth);
      return;
    }
    // Sorted by name: align, data, datafield, dataset, datatype, format, maxwidth, minwidth.
    aSerializer.Write("align", align, typeof(TPrintTemplateAlignment), StreamingFormat.Default);
    aSerializer.WriteWideString("data", data);
    aSerializer.WriteWideString("datafield", datafield);
    aSerializer.WriteWideString("dataset", dataset);
    aSerializer.Write("datatype", datatype, typeof(TPrintDataTypes), StreamingFormat.Default);
    aSerializer.WriteWideString("format", format);
    aSerializer.WriteInt32("maxwidth", maxwidth);
    aSerializer.WriteInt32("minwidth", minwidth);
  }

}

[System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
[RemObjects.SDK.Activator]
public class TPrintTemplateRowItem_Activator : RemObjects.SDK.TypeActivator {
  public override object CreateInstance() {
    // Returns a new row item with both widths at zero and every string null.
    return new TPrintTemplateRowItem();
  }
}

} // NorriNia
