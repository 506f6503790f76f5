/*
 * Maps two small lookup tables, payment terms and languages, onto mostly read-only models. Each
 * constructor picks its table and casts a raw number to ADK_SORT_ORDER, and each property reads a
 * fixed field index of the current record.
 */
using BELNOLIO.Adk.Attributes;
using static AdkNet4Wrapper.Api;
using System;
namespace BELNOLIO.Adk.Models
{

    [AdminDBTableName("AZAHLU")]
    public class TermsOfPayment
        : AdkModel
    {
        public TermsOfPayment()
            : base(AdkTables.TermsOfPayment)
        {
            // The numeric cast selects an ordering; its meaning comes from the ADK_SORT_ORDER
            // enum, not from this class.
            AdkSortOrder = (ADK_SORT_ORDER)30;
        }

        public string Code
        {
            get { return AsString(0); }
        }

        public string Text
        {
            get { return AsString(1); }
        }

        public string PaymentCode
        {
            get { return AsString(2); }
        }

        public DateTime Timestamp
        { 
            get { return AsDateTime(3); }
        }
    }

    [AdminDBTableName("SPRACH")]
    public class Language
        : AdkModel
    {
        public Language()
            : base(AdkTables.Languages)
        {
            AdkSortOrder = (ADK_SORT_ORDER)31;
        }

        /// <summary>
        /// National language text and warning text language codes and text
        /// </summary>
        public string Code
        {
            get { return AsString(0); }
            set { SetAsString(0, value); }
        }

        public string Text
        {
            get { return AsString(1); }
            set { SetAsString(1, value); }
        }

        /// <summary>
        /// Timestamp reads index 3 and ISO reads index 2, so the property order here doesn't follow
        /// the field order. Only Code and Text have setters.
        /// </summary>
        public DateTime Timestamp
        {
            get { return AsDateTime(3); }
        }
        
        /// <summary>
        /// Begins with four characters of one of the codes listed in “Standards Appendix”.
        /// </summary>
        public bool ISO
        { 
            get { return AsBoolean(2); }
        }
    }
}
