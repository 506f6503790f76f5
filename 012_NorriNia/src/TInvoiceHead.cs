/*
 * Carries the header of one invoice as a remotable complex type that the RemObjects SDK serializer
 * streams. The header covers customer identity, two addresses, three dates, the amounts and
 * currency, references, free-text lines and a nested flag set. Every property wraps a private
 * field, and its setter raises a named property-changed notification, so ReadComplex fires one
 * notification per property as it assigns the values it reads. ReadComplex and WriteComplex visit
 * the same thirty-one fields in the same alphabetical sequence in both the strict-order and the
 * relaxed branch. The address, flag and invoice-type members go through the serializer's generic
 * Read and Write with their declared type.
 */
namespace NorriNia
{
	[global::RemObjects.SDK.RemotableAttribute(ActivatorClass = typeof(TInvoiceHead_Activator))]
	[global::System.Reflection.ObfuscationAttribute(Exclude=true)]
	public class TInvoiceHead : global::RemObjects.SDK.Types.ComplexType 
	{
		/// <summary>
		/// The decimal amounts start at zero and the string fields start null until they are
		/// assigned or read from a stream.
		/// </summary>
		private global::System.Decimal __Balance;
		private global::System.Decimal __Cargo;
		private global::System.String __ContractNo;
		private global::System.String __Currency;
		private global::System.Decimal __CurrencyRate;
		private global::System.String __CustomerName;
		private global::System.String __CustomerNo;
		private global::System.String __CustomerOrderNo;
		private global::System.String __CustomerReferenceName;
		/// <summary>
		/// DeliveryAddress, InvoiceAddress and Flags are null on a new instance because the
		/// constructor creates none of them. Code that touches a freshly constructed head has to
		/// check them before dereferencing.
		/// </summary>
		private TAdress __DeliveryAddress;
		private global::System.String __Dispatcher;
		private global::System.Decimal __DispatchFee;
		private TInvoiceFlags __Flags;
		private TAdress __InvoiceAddress;
		private global::System.DateTime __InvoiceDate;
		private global::System.DateTime __InvoiceDeliveryDate;
		private global::System.DateTime __InvoiceDueDate;
		private global::System.Int32 __InvoiceNo;
		/// <summary>
		/// InvoiceType is never read or written with a typed primitive call, only through the
		/// generic Read and Write with typeof(TInvoiceType).
		/// </summary>
		private TInvoiceType __InvoiceType;
		private global::System.String __OurReference;
		private global::System.String __ProfitCentre;
		private global::System.String __Project;
		private global::System.String __SalesMan;
		private global::System.String __TermsOfDelivery;
		private global::System.String __TermsOfPayment;
		private global::System.String __Text1;
		private global::System.String __Text2;
		private global::System.String __Text3;
		private global::System.Decimal __Total;
		private global::System.Decimal __VatTotal;
		private global::System.String __WayOfDelivery;
				
		/// <summary>
		/// Every decimal property in this type carries this same StreamAs value, and ReadComplex
		/// and WriteComplex stream each of them with ReadDecimal and WriteDecimal.
		/// </summary>
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)6)]
		public virtual global::System.Decimal Balance
		{
			get
			{
				return __Balance;
			}
			set
			{
				__Balance = value;
				// No equality check comes before the notification, so writing an unchanged value
				// still raises it.
				base.TriggerPropertyChanged("Balance");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)6)]
		public virtual global::System.Decimal Cargo
		{
			get
			{
				return __Cargo;
			}
			set
			{
				__Cargo = value;
				base.TriggerPropertyChanged("Cargo");
			}
		}
		/// <summary>
		/// Every wide-string property carries this StreamAs value; OurReference is the only string
		/// with a different one.
		/// </summary>
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String ContractNo
		{
			get
			{
				return __ContractNo;
			}
			set
			{
				__ContractNo = value;
				base.TriggerPropertyChanged("ContractNo");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String Currency
		{
			get
			{
				return __Currency;
			}
			set
			{
				__Currency = value;
				base.TriggerPropertyChanged("Currency");
			}
		}
		/// <summary>
		/// CurrencyRate is stored and streamed on its own. Nothing in this type checks it against
		/// Currency or applies it to any amount.
		/// </summary>
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)6)]
		public virtual global::System.Decimal CurrencyRate
		{
			get
			{
				return __CurrencyRate;
			}
			set
			{
				__CurrencyRate = value;
				base.TriggerPropertyChanged("CurrencyRate");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String CustomerName
		{
			get
			{
				return __CustomerName;
			}
			set
			{
				__CustomerName = value;
				base.TriggerPropertyChanged("CustomerName");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String CustomerNo
		{
			get
			{
				return __CustomerNo;
			}
			set
			{
				__CustomerNo = value;
				base.TriggerPropertyChanged("CustomerNo");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String CustomerOrderNo
		{
			get
			{
				return __CustomerOrderNo;
			}
			set
			{
				__CustomerOrderNo = value;
				base.TriggerPropertyChanged("CustomerOrderNo");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String CustomerReferenceName
		{
			get
			{
				return __CustomerReferenceName;
			}
			set
			{
				__CustomerReferenceName = value;
				base.TriggerPropertyChanged("CustomerReferenceName");
			}
		}
		/// <summary>
		/// Like the other members whose type is neither string nor decimal, DeliveryAddress has no
		/// StreamAs attribute and is streamed through the serializer's generic Read and Write.
		/// </summary>
		public virtual TAdress DeliveryAddress
		{
			get
			{
				return __DeliveryAddress;
			}
			set
			{
				__DeliveryAddress = value;
				base.TriggerPropertyChanged("DeliveryAddress");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String Dispatcher
		{
			get
			{
				return __Dispatcher;
			}
			set
			{
				__Dispatcher = value;
				base.TriggerPropertyChanged("Dispatcher");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)6)]
		public virtual global::System.Decimal DispatchFee
		{
			get
			{
				return __DispatchFee;
			}
			set
			{
				__DispatchFee = value;
				base.TriggerPropertyChanged("DispatchFee");
			}
		}
		/// <summary>
		/// Flags holds a separate TInvoiceFlags object. Changing one of its flags goes through that
		/// object's own setters and never passes through this property's setter, so only a whole
		/// replacement raises the Flags notification here.
		/// </summary>
		public virtual TInvoiceFlags Flags
		{
			get
			{
				return __Flags;
			}
			set
			{
				__Flags = value;
				base.TriggerPropertyChanged("Flags");
			}
		}
		public virtual TAdress InvoiceAddress
		{
			get
			{
				return __InvoiceAddress;
			}
			set
			{
				__InvoiceAddress = value;
				base.TriggerPropertyChanged("InvoiceAddress");
			}
		}
		/// <summary>
		/// The three dates are DateTime values that default to DateTime.MinValue. Nothing in this
		/// type orders the invoice, delivery and due dates against one another.
		/// </summary>
		public virtual global::System.DateTime InvoiceDate
		{
			get
			{
				return __InvoiceDate;
			}
			set
			{
				__InvoiceDate = value;
				base.TriggerPropertyChanged("InvoiceDate");
			}
		}
		public virtual global::System.DateTime InvoiceDeliveryDate
		{
			get
			{
				return __InvoiceDeliveryDate;
			}
			set
			{
				__InvoiceDeliveryDate = value;
				base.TriggerPropertyChanged("InvoiceDeliveryDate");
			}
		}
		public virtual global::System.DateTime InvoiceDueDate
		{
			get
			{
				return __InvoiceDueDate;
			}
			set
			{
				__InvoiceDueDate = value;
				base.TriggerPropertyChanged("InvoiceDueDate");
			}
		}
		/// <summary>
		/// InvoiceNo is the only 32-bit integer field, streamed with ReadInt32 and WriteInt32, and
		/// it is 0 until assigned.
		/// </summary>
		public virtual global::System.Int32 InvoiceNo
		{
			get
			{
				return __InvoiceNo;
			}
			set
			{
				__InvoiceNo = value;
				base.TriggerPropertyChanged("InvoiceNo");
			}
		}
		public virtual TInvoiceType InvoiceType
		{
			get
			{
				return __InvoiceType;
			}
			set
			{
				__InvoiceType = value;
				base.TriggerPropertyChanged("InvoiceType");
			}
		}
		/// <summary>
		/// OurReference is the only string streamed with ReadAnsiString and WriteAnsiString rather
		/// than the wide-string calls. The two sides have to stay paired.
		/// </summary>
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)2)]
		public virtual global::System.String OurReference
		{
			get
			{
				return __OurReference;
			}
			set
			{
				__OurReference = value;
				base.TriggerPropertyChanged("OurReference");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String ProfitCentre
		{
			get
			{
				return __ProfitCentre;
			}
			set
			{
				__ProfitCentre = value;
				base.TriggerPropertyChanged("ProfitCentre");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String Project
		{
			get
			{
				return __Project;
			}
			set
			{
				__Project = value;
				base.TriggerPropertyChanged("Project");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String SalesMan
		{
			get
			{
				return __SalesMan;
			}
			set
			{
				__SalesMan = value;
				base.TriggerPropertyChanged("SalesMan");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String TermsOfDelivery
		{
			get
			{
				return __TermsOfDelivery;
			}
			set
			{
				__TermsOfDelivery = value;
				base.TriggerPropertyChanged("TermsOfDelivery");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String TermsOfPayment
		{
			get
			{
				return __TermsOfPayment;
			}
			set
			{
				__TermsOfPayment = value;
				base.TriggerPropertyChanged("TermsOfPayment");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String Text1
		{
			get
			{
				return __Text1;
			}
			set
			{
				__Text1 = value;
				base.TriggerPropertyChanged("Text1");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String Text2
		{
			get
			{
				return __Text2;
			}
			set
			{
				__Text2 = value;
				base.TriggerPropertyChanged("Text2");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String Text3
		{
			get
			{
				return __Text3;
			}
			set
			{
				__Text3 = value;
				base.TriggerPropertyChanged("Text3");
			}
		}
		/// <summary>
		/// Total, VatTotal and Balance are plain stored values, and the type never computes any of
		/// them from the others or from Cargo and DispatchFee.
		/// </summary>
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)6)]
		public virtual global::System.Decimal Total
		{
			get
			{
				return __Total;
			}
			set
			{
				__Total = value;
				base.TriggerPropertyChanged("Total");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)6)]
		public virtual global::System.Decimal VatTotal
		{
			get
			{
				return __VatTotal;
			}
			set
			{
				__VatTotal = value;
				base.TriggerPropertyChanged("VatTotal");
			}
		}
		[global::RemObjects.SDK.StreamAsAttribute((global::RemObjects.SDK.StreamingFormat)1)]
		public virtual global::System.String WayOfDelivery
		{
			get
			{
				return __WayOfDelivery;
			}
			set
			{
				__WayOfDelivery = value;
				base.TriggerPropertyChanged("WayOfDelivery");
			}
		}
		/// <summary>
		/// Reads each property by name from the serializer and assigns it through its setter, so
		/// notifications fire in read order, starting with Balance and ending with WayOfDelivery.
		/// Both branches read identical sequences, so a change to the order in either branch must
		/// be mirrored in the matching branch of WriteComplex.
		/// </summary>
		public override void ReadComplex(global::RemObjects.SDK.Serializer aSerializer)
		{
		 	// The strict-order branch lists the fields alphabetically, which is the same sequence
		 	// the strict branch of WriteComplex writes.
		 	if (aSerializer.RecordStrictOrder)
			{
				Balance = aSerializer.ReadDecimal("Balance");
				Cargo = aSerializer.ReadDecimal("Cargo");
				ContractNo = aSerializer.ReadWideString("ContractNo");
				Currency = aSerializer.ReadWideString("Currency");
				CurrencyRate = aSerializer.ReadDecimal("CurrencyRate");
				CustomerName = aSerializer.ReadWideString("CustomerName");
				CustomerNo = aSerializer.ReadWideString("CustomerNo");
				CustomerOrderNo = aSerializer.ReadWideString("CustomerOrderNo");
				CustomerReferenceName = aSerializer.ReadWideString("CustomerReferenceName");
				// Nested values go through the generic Read with their target type and are cast
				// back. The same zero StreamingFormat is passed for every nested read and write in
				// this type.
				DeliveryAddress  = (TAdress)aSerializer.Read("DeliveryAddress", typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
				Dispatcher = aSerializer.ReadWideString("Dispatcher");
				DispatchFee = aSerializer.ReadDecimal("DispatchFee");
				// The serializer returns a Flags object that replaces the field rather than
				// updating the old one in place. Any reference to the previous TInvoiceFlags held
				// elsewhere then no longer belongs to this head.
				Flags  = (TInvoiceFlags)aSerializer.Read("Flags", typeof(TInvoiceFlags), ((global::RemObjects.SDK.StreamingFormat)0));
				InvoiceAddress  = (TAdress)aSerializer.Read("InvoiceAddress", typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
				InvoiceDate = aSerializer.ReadDateTime("InvoiceDate");
				InvoiceDeliveryDate = aSerializer.ReadDateTime("InvoiceDeliveryDate");
				InvoiceDueDate = aSerializer.ReadDateTime("InvoiceDueDate");
				InvoiceNo = aSerializer.ReadInt32("InvoiceNo");
				InvoiceType  = (TInvoiceType)aSerializer.Read("InvoiceType", typeof(TInvoiceType), ((global::RemObjects.SDK.StreamingFormat)0));
				// OurReference is read as an ANSI string here to match WriteAnsiString in
				// WriteComplex.
				OurReference = aSerializer.ReadAnsiString("OurReference");
				ProfitCentre = aSerializer.ReadWideString("ProfitCentre");
				Project = aSerializer.ReadWideString("Project");
				SalesMan = aSerializer.ReadWideString("SalesMan");
				TermsOfDelivery = aSerializer.ReadWideString("TermsOfDelivery");
				TermsOfPayment = aSerializer.ReadWideString("TermsOfPayment");
				Text1 = aSerializer.ReadWideString("Text1");
				Text2 = aSerializer.ReadWideString("Text2");
				Text3 = aSerializer.ReadWideString("Text3");
				Total = aSerializer.ReadDecimal("Total");
				VatTotal = aSerializer.ReadDecimal("VatTotal");
				WayOfDelivery = aSerializer.ReadWideString("WayOfDelivery");
				// Returning here skips the relaxed-order branch below, so each field is read
				// exactly once.
				return;
			}
			// The relaxed branch reads the same thirty-one fields in the same order with the same
			// typed calls as the strict branch above.
			Balance = aSerializer.ReadDecimal("Balance");
			Cargo = aSerializer.ReadDecimal("Cargo");
			ContractNo = aSerializer.ReadWideString("ContractNo");
			Currency = aSerializer.ReadWideString("Currency");
			CurrencyRate = aSerializer.ReadDecimal("CurrencyRate");
			CustomerName = aSerializer.ReadWideString("CustomerName");
			CustomerNo = aSerializer.ReadWideString("CustomerNo");
			CustomerOrderNo = aSerializer.ReadWideString("CustomerOrderNo");
			CustomerReferenceName = aSerializer.ReadWideString("CustomerReferenceName");
			DeliveryAddress  = (TAdress)aSerializer.Read("DeliveryAddress", typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
			Dispatcher = aSerializer.ReadWideString("Dispatcher");
			DispatchFee = aSerializer.ReadDecimal("DispatchFee");
			Flags  = (TInvoiceFlags)aSerializer.Read("Flags", typeof(TInvoiceFlags), ((global::RemObjects.SDK.StreamingFormat)0));
			InvoiceAddress  = (TAdress)aSerializer.Read("InvoiceAddress", typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
			InvoiceDate = aSerializer.ReadDateTime("InvoiceDate");
			InvoiceDeliveryDate = aSerializer.ReadDateTime("InvoiceDeliveryDate");
			InvoiceDueDate = aSerializer.ReadDateTime("InvoiceDueDate");
			InvoiceNo = aSerializer.ReadInt32("InvoiceNo");
			InvoiceType  = (TInvoiceType)aSerializer.Read("InvoiceType", typeof(TInvoiceType), ((global::RemObjects.SDK.StreamingFormat)0));
			OurReference = aSerializer.ReadAnsiString("OurReference");
			ProfitCentre = aSerializer.ReadWideString("ProfitCentre");
			Project = aSerializer.ReadWideString("Project");
			SalesMan = aSerializer.ReadWideString("SalesMan");
			TermsOfDelivery = aSerializer.ReadWideString("TermsOfDelivery");
			TermsOfPayment = aSerializer.ReadWideString("TermsOfPayment");
			Text1 = aSerializer.ReadWideString("Text1");
			Text2 = aSerializer.ReadWideString("Text2");
			Text3 = aSerializer.ReadWideString("Text3");
			Total = aSerializer.ReadDecimal("Total");
			VatTotal = aSerializer.ReadDecimal("VatTotal");
			WayOfDelivery = aSerializer.ReadWideString("WayOfDelivery");
		}
		
		/// <summary>
		/// Writes every property by name, in the sequence ReadComplex reads them, using the typed
		/// call that matches each read. Reordering a line here without the same change in
		/// ReadComplex breaks the pairing between the two.
		/// </summary>
		public override void WriteComplex(global::RemObjects.SDK.Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteDecimal("Balance", Balance);
				aSerializer.WriteDecimal("Cargo", Cargo);
				aSerializer.WriteWideString("ContractNo", ContractNo);
				aSerializer.WriteWideString("Currency", Currency);
				aSerializer.WriteDecimal("CurrencyRate", CurrencyRate);
				aSerializer.WriteWideString("CustomerName", CustomerName);
				aSerializer.WriteWideString("CustomerNo", CustomerNo);
				aSerializer.WriteWideString("CustomerOrderNo", CustomerOrderNo);
				aSerializer.WriteWideString("CustomerReferenceName", CustomerReferenceName);
				// The cast leaves the value unchanged, because the property is already a TAdress.
				// A null address is handed to the serializer as it is.
				aSerializer.Write("DeliveryAddress", (TAdress)DeliveryAddress, typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
				aSerializer.WriteWideString("Dispatcher", Dispatcher);
				aSerializer.WriteDecimal("DispatchFee", DispatchFee);
				// Flags is handed to the serializer whole, under its declared type, with the same
				// zero StreamingFormat as the other nested members.
				aSerializer.Write("Flags", (TInvoiceFlags)Flags, typeof(TInvoiceFlags), ((global::RemObjects.SDK.StreamingFormat)0));
				aSerializer.Write("InvoiceAddress", (TAdress)InvoiceAddress, typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
				aSerializer.WriteDateTime("InvoiceDate", InvoiceDate);
				aSerializer.WriteDateTime("InvoiceDeliveryDate", InvoiceDeliveryDate);
				aSerializer.WriteDateTime("InvoiceDueDate", InvoiceDueDate);
				aSerializer.WriteInt32("InvoiceNo", InvoiceNo);
				aSerializer.Write("InvoiceType", (TInvoiceType)InvoiceType, typeof(TInvoiceType), ((global::RemObjects.SDK.StreamingFormat)0));
				// This is the one ANSI string write, and it pairs with ReadAnsiString in
				// ReadComplex.
				aSerializer.WriteAnsiString("OurReference", OurReference);
				aSerializer.WriteWideString("ProfitCentre", ProfitCentre);
				aSerializer.WriteWideString("Project", Project);
				aSerializer.WriteWideString("SalesMan", SalesMan);
				aSerializer.WriteWideString("TermsOfDelivery", TermsOfDelivery);
				aSerializer.WriteWideString("TermsOfPayment", TermsOfPayment);
				aSerializer.WriteWideString("Text1", Text1);
				aSerializer.WriteWideString("Text2", Text2);
				aSerializer.WriteWideString("Text3", Text3);
				aSerializer.WriteDecimal("Total", Total);
				aSerializer.WriteDecimal("VatTotal", VatTotal);
				aSerializer.WriteWideString("WayOfDelivery", WayOfDelivery);
				// Returning here keeps the relaxed-order branch below from writing every field a
				// second time.
				return;
			}
			// The relaxed branch writes the same sequence as the strict branch, so both settings
			// of RecordStrictOrder produce identical field orders.
			aSerializer.WriteDecimal("Balance", Balance);
			aSerializer.WriteDecimal("Cargo", Cargo);
			aSerializer.WriteWideString("ContractNo", ContractNo);
			aSerializer.WriteWideString("Currency", Currency);
			aSerializer.WriteDecimal("CurrencyRate", CurrencyRate);
			aSerializer.WriteWideString("CustomerName", CustomerName);
			aSerializer.WriteWideString("CustomerNo", CustomerNo);
			aSerializer.WriteWideString("CustomerOrderNo", CustomerOrderNo);
			aSerializer.WriteWideString("CustomerReferenceName", CustomerReferenceName);
			aSerializer.Write("DeliveryAddress", (TAdress)DeliveryAddress, typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
			aSerializer.WriteWideString("Dispatcher", Dispatcher);
			aSerializer.WriteDecimal("DispatchFee", DispatchFee);
			aSerializer.Write("Flags", (TInvoiceFlags)Flags, typeof(TInvoiceFlags), ((global::RemObjects.SDK.StreamingFormat)0));
			aSerializer.Write("InvoiceAddress", (TAdress)InvoiceAddress, typeof(TAdress), ((global::RemObjects.SDK.StreamingFormat)0));
			aSerializer.WriteDateTime("InvoiceDate", InvoiceDate);
			aSerializer.WriteDateTime("InvoiceDeliveryDate", InvoiceDeliveryDate);
			aSerializer.WriteDateTime("InvoiceDueDate", InvoiceDueDate);
			aSerializer.WriteInt32("InvoiceNo", InvoiceNo);
			aSerializer.Write("InvoiceType", (TInvoiceType)InvoiceType, typeof(TInvoiceType), ((global::RemObjects.SDK.StreamingFormat)0));
			aSerializer.WriteAnsiString("OurReference", OurReference);
			aSerializer.WriteWideString("ProfitCentre", ProfitCentre);
			aSerializer.WriteWideString("Project", Project);
			aSerializer.WriteWideString("SalesMan", SalesMan);
			aSerializer.WriteWideString("TermsOfDelivery", TermsOfDelivery);
			aSerializer.WriteWideString("TermsOfPayment", TermsOfPayment);
			aSerializer.WriteWideString("Text1", Text1);
			aSerializer.WriteWideString("Text2", Text2);
			aSerializer.WriteWideString("Text3", Text3);
			aSerializer.WriteDecimal("Total", Total);
			aSerializer.WriteDecimal("VatTotal", VatTotal);
			aSerializer.WriteWideString("WayOfDelivery", WayOfDelivery);
		}
		
		/// <summary>
		/// Leaves every field at its default: zero amounts, null strings, null addresses and Flags,
		/// DateTime.MinValue dates and an InvoiceNo of 0.
		/// </summary>
		public TInvoiceHead()
		{
		}
		
	}
	[global::System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	[global::RemObjects.SDK.ActivatorAttribute()]
	public class TInvoiceHead_Activator : global::RemObjects.SDK.TypeActivator
	{
	 	public TInvoiceHead_Activator()
		{

		}
	 	/// <summary>
	 	/// This activator is the one named in TInvoiceHead's RemotableAttribute. It returns a new
	 	/// head with all default values, ready for ReadComplex to fill.
	 	/// </summary>
	 	public override object CreateInstance()
		{
			return new TInvoiceHead();
		}
	}
	
}
