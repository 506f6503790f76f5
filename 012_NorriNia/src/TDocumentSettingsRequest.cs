/*
 * Carries a document type and a document id as a remotable complex type that RemObjects SDK can
 * stream. The SDK builds an empty instance through the activator and then fills it through
 * ReadComplex. ReadComplex assigns each value through its property setter, so every field read
 * also raises a property-changed notification. With strict order on, both methods take the fields
 * in declaration order; otherwise they take them in name order. In each branch the read order and
 * the write order must be the same.
 */
using System.Reflection;
using RemObjects.SDK.Types;

namespace NorriNia
{
  [System.Reflection.ObfuscationAttribute(
    Exclude=true,
    ApplyToMembers=false)]
  [RemObjects.SDK.ActivatorAttribute()]
  public class TDocumentSettingsRequest_Activator : RemObjects.SDK.TypeActivator
    {
    /// <summary>
    /// Returns a new, empty request on every call. The Remotable attribute on the request class
    /// names this activator, so this is how the SDK gets an instance to fill.
    /// </summary>
    public override object CreateInstance()
    {
      return new TDocumentSettingsRequest();
    }
  }
  [RemObjects.SDK.RemotableAttribute(ActivatorClass=typeof(TDocumentSettingsRequest_Activator))]
  [System.Reflection.ObfuscationAttribute(
    Exclude=true)]
  public class TDocumentSettingsRequest : RemObjects.SDK.Types.ComplexType

  {

    private TDocumentType __DocumentType;
    public virtual TDocumentType DocumentType {
      get {
        return __DocumentType;
      }
      set {
        __DocumentType = value;
        TriggerPropertyChanged("DocumentType");
      }
    }

    private string __DocumentId;
    [RemObjects.SDK.StreamAs(RemObjects.SDK.StreamingFormat.WideString)]
    public virtual string DocumentId {
      get {
        return __DocumentId;
      }
      set {
        __DocumentId = value;
        TriggerPropertyChanged("DocumentId");
      }
    }
    #region Serialization
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      // Strict order follows declaration order: DocumentType comes first, then DocumentId.
      if (aSerializer.RecordStrictOrder)
      {
        DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), RemObjects.SDK.StreamingFormat.Default);
        DocumentId = aSerializer.ReadWideString("DocumentId");
      }
      else
      {
        // Name order puts DocumentId before DocumentType. This branch must stay in step with the
        // matching branch of WriteComplex.
        DocumentId = aSerializer.ReadWideString("DocumentId");
        DocumentType = (TDocumentType)aSerializer.Read("DocumentType", typeof(TDocumentType), RemObjects.SDK.StreamingFormat.Default);
      }
    }

    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), RemObjects.SDK.StreamingFormat.Default);
        aSerializer.WriteWideString("DocumentId", DocumentId);
      }
      else
      {
        aSerializer.WriteWideString("DocumentId", DocumentId);
        aSerializer.Write("DocumentType", DocumentType, typeof(TDocumentType), RemObjects.SDK.StreamingFormat.Default);
      }
    }
    #endregion
  }
}
