/*
 * Defines RemObjects SDK data types for remoting: settings records holding enum options, a request
 * and response for offline articles, a request and response for bookings, and the item records
 * those responses carry. Each class derives from ComplexType, directly or through TGenericRequest
 * or TGenericResponse. Each keeps its values in private fields behind virtual properties whose
 * setters raise a change notification. Each streams itself through a ReadComplex/WriteComplex pair
 * that branches on the serializer's RecordStrictOrder flag. A paired activator class, named in the
 * Remotable attribute, lets the framework create an empty instance for ReadComplex to fill.
 */
namespace NorriNia {
  using System;
  using System.Reflection;

  using RemObjects.SDK;
  using RemObjects.SDK.Types;

    /// <summary>
    /// Carries five enum-typed options. Every value is streamed through the type-driven Read/Write
    /// overloads, with StreamingFormat.Default.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TDeliverySettings_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TDeliverySettings : ComplexType {

        /// <summary>
        /// Backing fields are touched only by the property accessors. ReadComplex assigns through
        /// the properties, so each deserialized value also raises a change notification.
        /// </summary>
        private TBarcodeTypesAllowed __BarcodeTypesAllowed;

        private TDeliveryOverDeliveryModes __OverDeliveryMode;

        private TDeliveryBackOrderModes __BackOrderModes;

        private TDeliveryQuantityModes __DeliveredQuantityMode;

        private TDeliveryOnAllRowsCompleteModes __OnAllRowsCompleteMode;

        /// <summary>
        /// The setter stores the value and then raises TriggerPropertyChanged with the property's
        /// own name. There is no equality check, so assigning the same value again still raises the
        /// notification.
        /// </summary>
        public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
          get { return __BarcodeTypesAllowed; }
          set { 
            __BarcodeTypesAllowed = value;
            TriggerPropertyChanged("BarcodeTypesAllowed");
          }
        }

        public virtual TDeliveryOverDeliveryModes OverDeliveryMode {
          get { return __OverDeliveryMode; }
          set { 
            __OverDeliveryMode = value;
            TriggerPropertyChanged("OverDeliveryMode");
          }
        }

        public virtual TDeliveryBackOrderModes BackOrderModes {
          get { return __BackOrderModes; }
          set { 
            __BackOrderModes = value;
            TriggerPropertyChanged("BackOrderModes");
          }
        }

        public virtual TDeliveryQuantityModes DeliveredQuantityMode {
          get { return __DeliveredQuantityMode; }
          set { 
            __DeliveredQuantityMode = value;
            TriggerPropertyChanged("DeliveredQuantityMode");
          }
        }

        public virtual TDeliveryOnAllRowsCompleteModes OnAllRowsCompleteMode {
          get { return __OnAllRowsCompleteMode; }
          set { 
            __OnAllRowsCompleteMode = value;
            TriggerPropertyChanged("OnAllRowsCompleteMode");
          }
        }

        
        /// <summary>
        /// Fills the five properties from the stream. The two branches differ only in the order of
        /// reads, and each must match the same branch of WriteComplex exactly, or values would be
        /// read into the wrong fields.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          // In strict order, fields come in declaration order: BarcodeTypesAllowed,
          // OverDeliveryMode, BackOrderModes, DeliveredQuantityMode, OnAllRowsCompleteMode.
          if (aSerializer.RecordStrictOrder) {
            // Read returns object, so each result is cast back to its enum type before it is
            // assigned.
            this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            this.OverDeliveryMode = (TDeliveryOverDeliveryModes)aSerializer.Read("OverDeliveryMode", typeof(TDeliveryOverDeliveryModes), StreamingFormat.Default);
            this.BackOrderModes = (TDeliveryBackOrderModes)aSerializer.Read("BackOrderModes", typeof(TDeliveryBackOrderModes), StreamingFormat.Default);
            this.DeliveredQuantityMode = (TDeliveryQuantityModes)aSerializer.Read("DeliveredQuantityMode", typeof(TDeliveryQuantityModes), StreamingFormat.Default);
            this.OnAllRowsCompleteMode = (TDeliveryOnAllRowsCompleteModes)aSerializer.Read("OnAllRowsCompleteMode", typeof(TDeliveryOnAllRowsCompleteModes), StreamingFormat.Default);
            return;
          }
          // Without strict order, fields come sorted by name. BackOrderModes precedes
          // BarcodeTypesAllowed because 'c' sorts before 'r' at the third letter, and
          // OnAllRowsCompleteMode precedes OverDeliveryMode because 'n' sorts before 'v'.
          this.BackOrderModes = (TDeliveryBackOrderModes)aSerializer.Read("BackOrderModes", typeof(TDeliveryBackOrderModes), StreamingFormat.Default);
          this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
          this.DeliveredQuantityMode = (TDeliveryQuantityModes)aSerializer.Read("DeliveredQuantityMode", typeof(TDeliveryQuantityModes), StreamingFormat.Default);
          this.OnAllRowsCompleteMode = (TDeliveryOnAllRowsCompleteModes)aSerializer.Read("OnAllRowsCompleteMode", typeof(TDeliveryOnAllRowsCompleteModes), StreamingFormat.Default);
          this.OverDeliveryMode = (TDeliveryOverDeliveryModes)aSerializer.Read("OverDeliveryMode", typeof(TDeliveryOverDeliveryModes), StreamingFormat.Default);
        }
        
        /// <summary>
        /// Mirrors ReadComplex. A field added to the class needs a Read and a Write in both
        /// branches, each placed at its declaration position or its alphabetical position
        /// respectively.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            aSerializer.Write("OverDeliveryMode", this.OverDeliveryMode, typeof(TDeliveryOverDeliveryModes), StreamingFormat.Default);
            aSerializer.Write("BackOrderModes", this.BackOrderModes, typeof(TDeliveryBackOrderModes), StreamingFormat.Default);
            aSerializer.Write("DeliveredQuantityMode", this.DeliveredQuantityMode, typeof(TDeliveryQuantityModes), StreamingFormat.Default);
            aSerializer.Write("OnAllRowsCompleteMode", this.OnAllRowsCompleteMode, typeof(TDeliveryOnAllRowsCompleteModes), StreamingFormat.Default);
            return;
          }
          // Alphabetical sequence, which must stay identical to the non-strict reads in
          // ReadComplex.
          aSerializer.Write("BackOrderModes", this.BackOrderModes, typeof(TDeliveryBackOrderModes), StreamingFormat.Default);
          aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
          aSerializer.Write("DeliveredQuantityMode", this.DeliveredQuantityMode, typeof(TDeliveryQuantityModes), StreamingFormat.Default);
          aSerializer.Write("OnAllRowsCompleteMode", this.OnAllRowsCompleteMode, typeof(TDeliveryOnAllRowsCompleteModes), StreamingFormat.Default);
          aSerializer.Write("OverDeliveryMode", this.OverDeliveryMode, typeof(TDeliveryOverDeliveryModes), StreamingFormat.Default);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TDeliverySettings_Activator : TypeActivator {

      /// <summary>
      /// Returns a fresh, default-valued instance. The serializer then populates it through
      /// ReadComplex.
      /// </summary>
      public override object CreateInstance() {
        return new TDeliverySettings();
      }
    }

    /// <summary>
    /// Holds a single enum option. With only one field, the strict and non-strict branches below do
    /// the same thing, but both are kept so the shape matches the other types.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TTestSettings_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TTestSettings : ComplexType {

        private TBarcodeTypesAllowed __BarcodeTypesAllowed;

        public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
          get { return __BarcodeTypesAllowed; }
          set { 
            __BarcodeTypesAllowed = value;
            TriggerPropertyChanged("BarcodeTypesAllowed");
          }
        }

        
        /// <summary>
        /// Both branches read the one field. If a second field is added, the two orders will start
        /// to differ and must be kept separately.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            return;
          }
          this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
        }
        
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            return;
          }
          aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TTestSettings_Activator : TypeActivator {

      public override object CreateInstance() {
        return new TTestSettings();
      }
    }

    /// <summary>
    /// Same single-field shape as TTestSettings, but as a distinct remotable type, so it is created
    /// through its own activator.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TArtInfoSettings_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TArtInfoSettings : ComplexType {

        private TBarcodeTypesAllowed __BarcodeTypesAllowed;

        public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
          get { return __BarcodeTypesAllowed; }
          set { 
            __BarcodeTypesAllowed = value;
            TriggerPropertyChanged("BarcodeTypesAllowed");
          }
        }

        
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            return;
          }
          this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
        }
        
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            return;
          }
          aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TArtInfoSettings_Activator : TypeActivator {

      public override object CreateInstance() {
        return new TArtInfoSettings();
      }
    }

    /// <summary>
    /// Another single-field settings type with the same layout. Changes to one of these classes are
    /// not shared with the others.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TBookingSettings_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TBookingSettings : ComplexType {

        private TBarcodeTypesAllowed __BarcodeTypesAllowed;

        public virtual TBarcodeTypesAllowed BarcodeTypesAllowed {
          get { return __BarcodeTypesAllowed; }
          set { 
            __BarcodeTypesAllowed = value;
            TriggerPropertyChanged("BarcodeTypesAllowed");
          }
        }

        
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            return;
          }
          this.BarcodeTypesAllowed = (TBarcodeTypesAllowed)aSerializer.Read("BarcodeTypesAllowed", typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
        }
        
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
            return;
          }
          aSerializer.Write("BarcodeTypesAllowed", this.BarcodeTypesAllowed, typeof(TBarcodeTypesAllowed), StreamingFormat.Default);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TBookingSettings_Activator : TypeActivator {

      public override object CreateInstance() {
        return new TBookingSettings();
      }
    }

    /// <summary>
    /// Adds a wide-string start key and an int count to the fields inherited from TGenericRequest.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TGetOffLineArticlesRequest_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TGetOffLineArticlesRequest : TGenericRequest {

        private string __StartFromArtnr;

        private int __Quantity;

        /// <summary>
        /// The StreamAs attribute marks the string as a wide string, which matches the
        /// ReadWideString/WriteWideString calls used in ReadComplex and WriteComplex.
        /// </summary>
        [StreamAs(StreamingFormat.WideString)]
        public virtual string StartFromArtnr {
          get { return __StartFromArtnr; }
          set { 
            __StartFromArtnr = value;
            TriggerPropertyChanged("StartFromArtnr");
          }
        }

        /// <summary>
        /// Streamed as a 32-bit integer, unlike the inherited UserId, which uses Int64.
        /// </summary>
        public virtual int Quantity {
          get { return __Quantity; }
          set { 
            __Quantity = value;
            TriggerPropertyChanged("Quantity");
          }
        }

        
        /// <summary>
        /// In strict order, the base class reads its own fields first, then this class appends
        /// StartFromArtnr and Quantity in declaration order.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            base.ReadComplex(aSerializer);
            this.StartFromArtnr = aSerializer.ReadWideString("StartFromArtnr");
            this.Quantity = aSerializer.ReadInt32("Quantity");
            return;
          }
          // The non-strict branch does not call base. It reads the inherited AccessKey and UserId
          // itself, merged by name with this class's fields: AccessKey, Quantity, StartFromArtnr,
          // UserId. Any other member streamed by TGenericRequest would not be covered here.
          this.AccessKey = aSerializer.ReadWideString("AccessKey");
          this.Quantity = aSerializer.ReadInt32("Quantity");
          this.StartFromArtnr = aSerializer.ReadWideString("StartFromArtnr");
          this.UserId = aSerializer.ReadInt64("UserId");
        }
        
        /// <summary>
        /// Writes the same fields as ReadComplex, in the same two orders. Base fields come first
        /// only in the strict branch.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            base.WriteComplex(aSerializer);
            aSerializer.WriteWideString("StartFromArtnr", this.StartFromArtnr);
            aSerializer.WriteInt32("Quantity", this.Quantity);
            return;
          }
          // Inherited AccessKey and UserId are written by name here rather than through
          // base.WriteComplex, to keep the whole record alphabetical.
          aSerializer.WriteWideString("AccessKey", this.AccessKey);
          aSerializer.WriteInt32("Quantity", this.Quantity);
          aSerializer.WriteWideString("StartFromArtnr", this.StartFromArtnr);
          aSerializer.WriteInt64("UserId", this.UserId);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TGetOffLineArticlesRequest_Activator : TGenericRequest_Activator {

      /// <summary>
      /// The activator derives from TGenericRequest_Activator rather than TypeActivator, but it
      /// still returns the derived type.
      /// </summary>
      public override object CreateInstance() {
        return new TGetOffLineArticlesRequest();
      }
    }

    /// <summary>
    /// Derives from ComplexType, not TGenericResponse, so unlike TGetBookingsResponse it carries no
    /// ErrorCode, Message or Success fields, only the article array.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TGetOfflineArticlesResponse_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TGetOfflineArticlesResponse : ComplexType {

        private TOfflineArticle[] __Items;

        /// <summary>
        /// The setter replaces the array reference. Changing elements inside the array raises no
        /// notification.
        /// </summary>
        public virtual TOfflineArticle[] Items {
          get { return __Items; }
          set { 
            __Items = value;
            TriggerPropertyChanged("Items");
          }
        }

        
        /// <summary>
        /// With a single field, both branches read Items the same way. The array travels as one
        /// value through the type-driven Read, cast back to TOfflineArticle[].
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            this.Items = (TOfflineArticle[])aSerializer.Read("Items", typeof(TOfflineArticle[]), StreamingFormat.Default);
            return;
          }
          this.Items = (TOfflineArticle[])aSerializer.Read("Items", typeof(TOfflineArticle[]), StreamingFormat.Default);
        }
        
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.Write("Items", this.Items, typeof(TOfflineArticle[]), StreamingFormat.Default);
            return;
          }
          aSerializer.Write("Items", this.Items, typeof(TOfflineArticle[]), StreamingFormat.Default);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TGetOfflineArticlesResponse_Activator : TypeActivator {

      public override object CreateInstance() {
        return new TGetOfflineArticlesResponse();
      }
    }

    /// <summary>
    /// One article row made of five wide strings, streamed with the dedicated wide-string calls
    /// rather than the type-driven Read/Write.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TOfflineArticle_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TOfflineArticle : ComplexType {

        private string __Artnr;

        private string __Name1;

        private string __Name2;

        private string __Barcode;

        private string __UnitCode;

        [StreamAs(StreamingFormat.WideString)]
        public virtual string Artnr {
          get { return __Artnr; }
          set { 
            __Artnr = value;
            TriggerPropertyChanged("Artnr");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string Name1 {
          get { return __Name1; }
          set { 
            __Name1 = value;
            TriggerPropertyChanged("Name1");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string Name2 {
          get { return __Name2; }
          set { 
            __Name2 = value;
            TriggerPropertyChanged("Name2");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string Barcode {
          get { return __Barcode; }
          set { 
            __Barcode = value;
            TriggerPropertyChanged("Barcode");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string UnitCode {
          get { return __UnitCode; }
          set { 
            __UnitCode = value;
            TriggerPropertyChanged("UnitCode");
          }
        }

        
        /// <summary>
        /// In strict order, strings are read in declaration order: Artnr, Name1, Name2, Barcode,
        /// UnitCode.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            this.Artnr = aSerializer.ReadWideString("Artnr");
            this.Name1 = aSerializer.ReadWideString("Name1");
            this.Name2 = aSerializer.ReadWideString("Name2");
            this.Barcode = aSerializer.ReadWideString("Barcode");
            this.UnitCode = aSerializer.ReadWideString("UnitCode");
            return;
          }
          // Sorted by name, Barcode moves ahead of the two names, and Name1 precedes Name2 because
          // '1' sorts before '2'. The result is Artnr, Barcode, Name1, Name2, UnitCode.
          this.Artnr = aSerializer.ReadWideString("Artnr");
          this.Barcode = aSerializer.ReadWideString("Barcode");
          this.Name1 = aSerializer.ReadWideString("Name1");
          this.Name2 = aSerializer.ReadWideString("Name2");
          this.UnitCode = aSerializer.ReadWideString("UnitCode");
        }
        
        /// <summary>
        /// Must mirror ReadComplex branch for branch. Swapping two string writes would not fail,
        /// because all five share a type, but it would silently exchange their values on the
        /// reading side.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.WriteWideString("Artnr", this.Artnr);
            aSerializer.WriteWideString("Name1", this.Name1);
            aSerializer.WriteWideString("Name2", this.Name2);
            aSerializer.WriteWideString("Barcode", this.Barcode);
            aSerializer.WriteWideString("UnitCode", this.UnitCode);
            return;
          }
          aSerializer.WriteWideString("Artnr", this.Artnr);
          aSerializer.WriteWideString("Barcode", this.Barcode);
          aSerializer.WriteWideString("Name1", this.Name1);
          aSerializer.WriteWideString("Name2", this.Name2);
          aSerializer.WriteWideString("UnitCode", this.UnitCode);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TOfflineArticle_Activator : TypeActivator {

      public override object CreateInstance() {
        return new TOfflineArticle();
      }
    }

    /// <summary>
    /// A request carrying a wide-string value and an enum saying which field it applies to, on top
    /// of the TGenericRequest fields.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TGetBookingsRequest_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TGetBookingsRequest : TGenericRequest {

        private string __SearchValue;

        private TGetBookingsSearchFields __SearchField;

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SearchValue {
          get { return __SearchValue; }
          set { 
            __SearchValue = value;
            TriggerPropertyChanged("SearchValue");
          }
        }

        public virtual TGetBookingsSearchFields SearchField {
          get { return __SearchField; }
          set { 
            __SearchField = value;
            TriggerPropertyChanged("SearchField");
          }
        }

        
        /// <summary>
        /// In strict order, the base fields come first, then SearchValue, then SearchField.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            base.ReadComplex(aSerializer);
            this.SearchValue = aSerializer.ReadWideString("SearchValue");
            this.SearchField = (TGetBookingsSearchFields)aSerializer.Read("SearchField", typeof(TGetBookingsSearchFields), StreamingFormat.Default);
            return;
          }
          // The non-strict merge by name gives AccessKey, SearchField, SearchValue, UserId.
          // SearchField precedes SearchValue because 'F' sorts before 'V'.
          this.AccessKey = aSerializer.ReadWideString("AccessKey");
          this.SearchField = (TGetBookingsSearchFields)aSerializer.Read("SearchField", typeof(TGetBookingsSearchFields), StreamingFormat.Default);
          this.SearchValue = aSerializer.ReadWideString("SearchValue");
          this.UserId = aSerializer.ReadInt64("UserId");
        }
        
        /// <summary>
        /// The enum goes through the type-driven Write, while the string uses WriteWideString. The
        /// order follows the same two rules as ReadComplex.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            base.WriteComplex(aSerializer);
            aSerializer.WriteWideString("SearchValue", this.SearchValue);
            aSerializer.Write("SearchField", this.SearchField, typeof(TGetBookingsSearchFields), StreamingFormat.Default);
            return;
          }
          aSerializer.WriteWideString("AccessKey", this.AccessKey);
          aSerializer.Write("SearchField", this.SearchField, typeof(TGetBookingsSearchFields), StreamingFormat.Default);
          aSerializer.WriteWideString("SearchValue", this.SearchValue);
          aSerializer.WriteInt64("UserId", this.UserId);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TGetBookingsRequest_Activator : TGenericRequest_Activator {

      public override object CreateInstance() {
        return new TGetBookingsRequest();
      }
    }

    /// <summary>
    /// Extends TGenericResponse, whose ErrorCode, Message and Success fields are streamed alongside
    /// the Items array.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TGetBookingsResponse_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TGetBookingsResponse : TGenericResponse {

        private TGetBookingsItem[] __Items;

        /// <summary>
        /// Holds the result rows. Only replacing the whole array raises a change notification.
        /// </summary>
        public virtual TGetBookingsItem[] Items {
          get { return __Items; }
          set { 
            __Items = value;
            TriggerPropertyChanged("Items");
          }
        }

        
        /// <summary>
        /// In strict order, base.ReadComplex consumes the inherited fields before Items is read.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            base.ReadComplex(aSerializer);
            this.Items = (TGetBookingsItem[])aSerializer.Read("Items", typeof(TGetBookingsItem[]), StreamingFormat.Default);
            return;
          }
          // Inherited fields are read directly, merged by name with Items: ErrorCode (Int64),
          // Items, Message (wide string), Success (Boolean).
          this.ErrorCode = aSerializer.ReadInt64("ErrorCode");
          this.Items = (TGetBookingsItem[])aSerializer.Read("Items", typeof(TGetBookingsItem[]), StreamingFormat.Default);
          this.Message = aSerializer.ReadWideString("Message");
          this.Success = aSerializer.ReadBoolean("Success");
        }
        
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            base.WriteComplex(aSerializer);
            aSerializer.Write("Items", this.Items, typeof(TGetBookingsItem[]), StreamingFormat.Default);
            return;
          }
          // Same four-field alphabetical sequence as the non-strict read, with matching types for
          // each inherited field.
          aSerializer.WriteInt64("ErrorCode", this.ErrorCode);
          aSerializer.Write("Items", this.Items, typeof(TGetBookingsItem[]), StreamingFormat.Default);
          aSerializer.WriteWideString("Message", this.Message);
          aSerializer.WriteBoolean("Success", this.Success);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TGetBookingsResponse_Activator : TGenericResponse_Activator {

      public override object CreateInstance() {
        return new TGetBookingsResponse();
      }
    }

    /// <summary>
    /// One booking row: a 64-bit number, three wide strings and a DateTime.
    /// </summary>
    [Remotable(ActivatorClass=typeof(TGetBookingsItem_Activator))]
    [System.Reflection.Obfuscation(Exclude=true)]
    public class TGetBookingsItem : ComplexType {

        private long __BookingNo;

        private string __SupplierNo;

        private string __SupplierName;

        /// <summary>
        /// Streamed with ReadDateTime/WriteDateTime rather than the type-driven Read/Write.
        /// </summary>
        private DateTime __BookingDate;

        private string __SupplierOrderNo;

        public virtual long BookingNo {
          get { return __BookingNo; }
          set { 
            __BookingNo = value;
            TriggerPropertyChanged("BookingNo");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SupplierNo {
          get { return __SupplierNo; }
          set { 
            __SupplierNo = value;
            TriggerPropertyChanged("SupplierNo");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SupplierName {
          get { return __SupplierName; }
          set { 
            __SupplierName = value;
            TriggerPropertyChanged("SupplierName");
          }
        }

        public virtual DateTime BookingDate {
          get { return __BookingDate; }
          set { 
            __BookingDate = value;
            TriggerPropertyChanged("BookingDate");
          }
        }

        [StreamAs(StreamingFormat.WideString)]
        public virtual string SupplierOrderNo {
          get { return __SupplierOrderNo; }
          set { 
            __SupplierOrderNo = value;
            TriggerPropertyChanged("SupplierOrderNo");
          }
        }

        
        /// <summary>
        /// In strict order, fields are read as declared: BookingNo, SupplierNo, SupplierName,
        /// BookingDate, SupplierOrderNo.
        /// </summary>
        public override void ReadComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            this.BookingNo = aSerializer.ReadInt64("BookingNo");
            this.SupplierNo = aSerializer.ReadWideString("SupplierNo");
            this.SupplierName = aSerializer.ReadWideString("SupplierName");
            this.BookingDate = aSerializer.ReadDateTime("BookingDate");
            this.SupplierOrderNo = aSerializer.ReadWideString("SupplierOrderNo");
            return;
          }
          // Sorted by name, BookingDate comes before BookingNo ('D' before 'N'). SupplierName
          // comes before SupplierNo ('a' before 'o' after "SupplierN"), and SupplierNo comes
          // before SupplierOrderNo ('N' before 'O').
          this.BookingDate = aSerializer.ReadDateTime("BookingDate");
          this.BookingNo = aSerializer.ReadInt64("BookingNo");
          this.SupplierName = aSerializer.ReadWideString("SupplierName");
          this.SupplierNo = aSerializer.ReadWideString("SupplierNo");
          this.SupplierOrderNo = aSerializer.ReadWideString("SupplierOrderNo");
        }
        
        /// <summary>
        /// Write order mirrors ReadComplex in both branches. The three supplier strings share a
        /// type, so a misordering would go unnoticed and swap their values.
        /// </summary>
        public override void WriteComplex(Serializer aSerializer) {
          if (aSerializer.RecordStrictOrder) {
            aSerializer.WriteInt64("BookingNo", this.BookingNo);
            aSerializer.WriteWideString("SupplierNo", this.SupplierNo);
            aSerializer.WriteWideString("SupplierName", this.SupplierName);
            aSerializer.WriteDateTime("BookingDate", this.BookingDate);
            aSerializer.WriteWideString("SupplierOrderNo", this.SupplierOrderNo);
            return;
          }
          aSerializer.WriteDateTime("BookingDate", this.BookingDate);
          aSerializer.WriteInt64("BookingNo", this.BookingNo);
          aSerializer.WriteWideString("SupplierName", this.SupplierName);
          aSerializer.WriteWideString("SupplierNo", this.SupplierNo);
          aSerializer.WriteWideString("SupplierOrderNo", this.SupplierOrderNo);
        }
    }

    [ActivatorAttribute()]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=false)]
    public class TGetBookingsItem_Activator : TypeActivator {

      /// <summary>
      /// Supplies empty booking rows for the serializer to fill, including rows inside a
      /// TGetBookingsResponse.Items array.
      /// </summary>
      public override object CreateInstance() {
        return new TGetBookingsItem();
      }
    }
}
