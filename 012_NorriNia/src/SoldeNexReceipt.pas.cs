/*
 * Defines envelopes for remote calls: a generic request carrying an access key and a user id, and
 * a generic response carrying an error code, a message and a success flag. A price-list request
 * and a price-list response derive from these. Each class streams its fields through ReadComplex
 * and WriteComplex. RecordStrictOrder chooses between base fields first and one flat alphabetical
 * list. Each class has an activator that returns an empty instance, and the derived activators
 * inherit from the generic ones and only override CreateInstance.
 */
using System;
using RemObjects.SDK;
using System.Reflection;

namespace NorriNia
{
  [Remotable(ActivatorClass = typeof(TGenericRequest_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TGenericRequest : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    public TGenericRequest()
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Stored and streamed as wide text. No format or emptiness check is made here.
    /// </summary>
    private String __AccessKey;
    [StreamAs(StreamingFormat.WideString)]
    virtual public String AccessKey
    {
      get
      {
        return __AccessKey;
      }
      set
      {
        __AccessKey = value;
        TriggerPropertyChanged("AccessKey");
      }
    }
    /// <summary>
    /// A 64-bit id, streamed with ReadInt64 and WriteInt64. Changing the type would break readers
    /// expecting eight bytes.
    /// </summary>
    private Int64 __UserId;
    virtual public Int64 UserId
    {
      get
      {
        return __UserId;
      }
      set
      {
        __UserId = value;
        TriggerPropertyChanged("UserId");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// Both branches read AccessKey then UserId, so the layout is the same whatever
    /// RecordStrictOrder says.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.AccessKey = aSerializer.ReadWideString("AccessKey");
        this.UserId = aSerializer.ReadInt64("UserId");
      }
      else
      {
        this.AccessKey = aSerializer.ReadWideString("AccessKey");
        this.UserId = aSerializer.ReadInt64("UserId");
      }
    }

    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteWideString("AccessKey", this.AccessKey);
        aSerializer.WriteInt64("UserId", this.UserId);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", this.AccessKey);
        aSerializer.WriteInt64("UserId", this.UserId);
      }
    }
    #endregion
  }
  /// <summary>
  /// Adds no properties of its own. It differs from TGenericRequest only in its type, which gives
  /// it its own activator.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true)]
  [Remotable(ActivatorClass = typeof(TGetPricelistsRequest_Activator))]
  public class TGetPricelistsRequest : TGenericRequest
  {
    #region Serialization
    /// <summary>
    /// With strict order this defers to the base, which reads AccessKey then UserId. The other
    /// branch reads the same two fields in the same order directly. A field added to
    /// TGenericRequest must also be added to this else branch, or the two branches will diverge.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
      }
      else
      {
        this.AccessKey = aSerializer.ReadWideString("AccessKey");
        this.UserId = aSerializer.ReadInt64("UserId");
      }
    }

    /// <summary>
    /// Writes AccessKey then UserId on either path. This mirrors ReadComplex and must stay in step
    /// with TGenericRequest.WriteComplex.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
      }
      else
      {
        aSerializer.WriteWideString("AccessKey", this.AccessKey);
        aSerializer.WriteInt64("UserId", this.UserId);
      }
    }
    #endregion
  }
  #region TGenericRequest_Activator
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false), Activator]
  public class TGenericRequest_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TGenericRequest_Activator()
    {
    }
    #endregion
    #region CreateInstance
    public override object CreateInstance()
    {
      return new TGenericRequest();
    }
    #endregion
  }
  #endregion
  #region TGetPricelistsRequest_Activator
  /// <summary>
  /// Inherits from the generic request activator, so only CreateInstance differs.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false), Activator]
  public class TGetPricelistsRequest_Activator : TGenericRequest_Activator
  {
    #region Constructor
    public TGetPricelistsRequest_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns the derived request type, so a price-list request read from the stream keeps its own
    /// type.
    /// </summary>
    public override object CreateInstance()
    {
      return new TGetPricelistsRequest();
    }
    #endregion
  }
  #endregion
  [Remotable(ActivatorClass = typeof(TGenericResponse_Activator))]
  [System.Reflection.Obfuscation(Exclude = true)]
  public class TGenericResponse : RemObjects.SDK.Types.ComplexType
  {
    #region Constructor
    public TGenericResponse()
    {
    }
    #endregion
    #region Properties
    /// <summary>
    /// Stored independently of Success. Nothing here derives one from the other, so a response can
    /// carry Success true with a non-zero code.
    /// </summary>
    private Int64 __ErrorCode;
    virtual public Int64 ErrorCode
    {
      get
      {
        return __ErrorCode;
      }
      set
      {
        __ErrorCode = value;
        TriggerPropertyChanged("ErrorCode");
      }
    }
    private String __Message;
    [StreamAs(StreamingFormat.WideString)]
    virtual public String Message
    {
      get
      {
        return __Message;
      }
      set
      {
        __Message = value;
        TriggerPropertyChanged("Message");
      }
    }
    private bool __Success;
    virtual public bool Success
    {
      get
      {
        return __Success;
      }
      set
      {
        __Success = value;
        TriggerPropertyChanged("Success");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// Both branches read ErrorCode, Message, Success in that order.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
        this.Message = aSerializer.ReadWideString("Message");
        this.Success = aSerializer.ReadBoolean("Success");
      }
      else
      {
        this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
        this.Message = aSerializer.ReadWideString("Message");
        this.Success = aSerializer.ReadBoolean("Success");
      }
    }

    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
        aSerializer.WriteWideString("Message", this.Message);
        aSerializer.WriteBoolean("Success", this.Success);
      }
      else
      {
        aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
        aSerializer.WriteWideString("Message", this.Message);
        aSerializer.WriteBoolean("Success", this.Success);
      }
    }
    #endregion
  }
  /// <summary>
  /// Adds only the Items array of price lists to the generic response fields.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true)]
  [Remotable(ActivatorClass = typeof(TGetPricelistsResponse_Activator))]
  public class TGetPricelistsResponse : TGenericResponse
  {
    #region Properties
    private TPricelist[] __Items;
    virtual public TPricelist[] Items
    {
      get
      {
        return __Items;
      }
      set
      {
        __Items = value;
        TriggerPropertyChanged("Items");
      }
    }

    #endregion
    #region Serialization
    /// <summary>
    /// The derived field lands in a different position on each path. With strict order the base
    /// fields come first, then Items: ErrorCode, Message, Success, Items. Otherwise all four are
    /// read alphabetically: ErrorCode, Items, Message, Success. Each branch must match the same
    /// branch in WriteComplex.
    /// </summary>
    public override void ReadComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.ReadComplex(aSerializer);
        this.Items = (TPricelist[])aSerializer.Read("Items", typeof(TPricelist[]), StreamingFormat.Native);
      }
      else
      {
        this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
        this.Items = (TPricelist[])aSerializer.Read("Items", typeof(TPricelist[]), StreamingFormat.Native);
        this.Message = aSerializer.ReadWideString("Message");
        this.Success = aSerializer.ReadBoolean("Success");
      }
    }

    /// <summary>
    /// Mirrors ReadComplex. Strict order writes the base fields and then Items, and otherwise Items
    /// goes second in alphabetical order.
    /// </summary>
    public override void WriteComplex(RemObjects.SDK.Serializer aSerializer)
    {
      if (aSerializer.RecordStrictOrder)
      {
        base.WriteComplex(aSerializer);
        aSerializer.Write("Items", this.Items, typeof(TPricelist[]), StreamingFormat.Native);
      }
      else
      {
        aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
        aSerializer.Write("Items", this.Items, typeof(TPricelist[]), StreamingFormat.Native);
        aSerializer.WriteWideString("Message", this.Message);
        aSerializer.WriteBoolean("Success", this.Success);
      }
    }
    #endregion
  }
  #region TGenericResponse_Activator
  [RemObjects.SDK.Activator]
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
  public class TGenericResponse_Activator : RemObjects.SDK.TypeActivator
  {
    #region Constructor
    public TGenericResponse_Activator()
    {
    }
    #endregion
    #region CreateInstance
    public override object CreateInstance()
    {
      return new TGenericResponse();
    }
    #endregion
  }
  #endregion
  #region TGetPricelistsResponse_Activator
  [RemObjects.SDK.Activator]
  [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
  public class TGetPricelistsResponse_Activator : TGenericResponse_Activator
  {
    #region Constructor
    public TGetPricelistsResponse_Activator()
    {
    }
    #endregion
    #region CreateInstance
    /// <summary>
    /// Returns an empty price-list response: zero ErrorCode, null Message and Items, Success false.
    /// </summary>
    public override object CreateInstance()
    {
      return new TGetPricelistsResponse();
    }
    #endregion
  }
  #endregion
}
