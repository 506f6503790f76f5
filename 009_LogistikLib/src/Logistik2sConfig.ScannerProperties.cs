/*
 * Exposes a set of Logistik2sConfig settings as typed properties over string backing fields, and
 * raises a change notification for each. Enum-typed properties convert on every access. The getter
 * hands the stored text to IniStringHelper.AsInteger, most getters fall back to 0 when that yields
 * no value, and the number is cast to the enum. The setter writes the enum's integer value back as
 * decimal text, then calls FirePropertyChanged with its own property name. A few properties are
 * plain strings passed through untouched. Nothing is cached, so the backing field is the only
 * state and no call order is required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LogistikLib
{
    public partial class Logistik2sConfig : INotifyPropertyChanged
    {

        /// <summary>
        /// Keeps its value as decimal text in a string field and converts on every read and write,
        /// so this enum view always reflects the current field text.
        /// </summary>
        public ScannerAiCodesDefQty SCANNER_AICODE_DEF_QTY_VAL
        {
            get
            {
                var val = _SCANNER_AICODE_DEF_QTY_VAL;
                // Null is passed as the helper's second argument, and whenever the helper returns
                // no value GetValueOrDefault(0) supplies 0. For example, a helper result of 2
                // gives (ScannerAiCodesDefQty)2, and a null result gives (ScannerAiCodesDefQty)0.
                return (ScannerAiCodesDefQty)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                // The explicit (int) cast stores the underlying number, not the member name, so a
                // member with value 3 is written as "3". An integer with no matching member still
                // round-trips, because C# enum casts do no range check.
                _SCANNER_AICODE_DEF_QTY_VAL = ((int)value).ToString();
                // Raised after the field is updated, so a handler that reads the property already
                // sees the new value. There is no equality check, so assigning the current value
                // raises the event again.
                FirePropertyChanged("SCANNER_AICODE_DEF_QTY_VAL");
            }
        }

        /// <summary>
        /// Carries the NoClue attribute, as do MAN_DELIN_PRICE_MODE, KOLLI_SUM_WEIGHT_MODE and
        /// KOLLI_SUM_VOLUME_MODE. Their conversion is identical to that of the unmarked properties,
        /// and an attribute only changes behaviour for code that reads it through reflection.
        /// </summary>
        [NoClue]
        public ScannerUseCodeTypes SCANNER_USE_CODE_TYPE
        {
            get
            {
                var val = _SCANNER_USE_CODE_TYPE;
                // The cast from int to ScannerUseCodeTypes is unchecked, so a stored number with
                // no named member yields an enum value that matches none of the declared members.
                return (ScannerUseCodeTypes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_USE_CODE_TYPE = ((int)value).ToString();
                // This literal must equal the property name exactly, because PropertyChanged
                // listeners such as data bindings match on the name string. Renaming the property
                // without changing the literal stops those listeners from refreshing.
                FirePropertyChanged("SCANNER_USE_CODE_TYPE");
            }
        }

        [NoClue]
        public ManualDeliveryInPriceModes MAN_DELIN_PRICE_MODE
        {
            get
            {
                var val = _MAN_DELIN_PRICE_MODE;
                return (ManualDeliveryInPriceModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _MAN_DELIN_PRICE_MODE = ((int)value).ToString();
                FirePropertyChanged("MAN_DELIN_PRICE_MODE");
            }
        }

        /// <summary>
        /// With the 0 fallback, an entry the helper gives no number for reads as the
        /// OrderDetailQuantityModes member whose value is 0, or as a bare 0 if the enum declares no
        /// such member.
        /// </summary>
        public OrderDetailQuantityModes GUI_ORDER_DETAIL_QUANTITY_MODE
        {
            get
            {
                var val = _GUI_ORDER_DETAIL_QUANTITY_MODE;
                return (OrderDetailQuantityModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _GUI_ORDER_DETAIL_QUANTITY_MODE = ((int)value).ToString();
                FirePropertyChanged("GUI_ORDER_DETAIL_QUANTITY_MODE");
            }
        }
        public OrderBackOrderMode ORDER_BACK_ORDER_MODE
        {
            get
            {
                var val = _ORDER_BACK_ORDER_MODE;
                return (OrderBackOrderMode)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _ORDER_BACK_ORDER_MODE = ((int)value).ToString();
                FirePropertyChanged("ORDER_BACK_ORDER_MODE");
            }
        }
        public ScannerUseDelimiterModes SCANNER_USE_DELIM_CODES
        {
            get
            {
                var val = _SCANNER_USE_DELIM_CODES;
                return (ScannerUseDelimiterModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_USE_DELIM_CODES = ((int)value).ToString();
                FirePropertyChanged("SCANNER_USE_DELIM_CODES");
            }
        }

        [NoClue]
        public KolliSumWeightModes KOLLI_SUM_WEIGHT_MODE
        {
            get
            {
                var val = _KOLLI_SUM_WEIGHT_MODE;
                return (KolliSumWeightModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _KOLLI_SUM_WEIGHT_MODE = ((int)value).ToString();
                FirePropertyChanged("KOLLI_SUM_WEIGHT_MODE");
            }
        }

        [NoClue]
        public KolliSumVolumeMode KOLLI_SUM_VOLUME_MODE
        {
            get
            {
                var val = _KOLLI_SUM_VOLUME_MODE;
                // Differs from the neighbouring getters in two ways: it passes 0 rather than null
                // as the helper's second argument, and it reads .Value directly instead of
                // GetValueOrDefault(0). Any fallback to 0 here therefore depends on what the
                // helper does with that argument.
                return (KolliSumVolumeMode)IniStringHelper.AsInteger(val, 0).Value;
            }
            set
            {
                _KOLLI_SUM_VOLUME_MODE = ((int)value).ToString();
                FirePropertyChanged("KOLLI_SUM_VOLUME_MODE");
            }
        }
        /// <summary>
        /// Uses ScannerAiCodeEnabledModes, the type shared by every *_ENABLED property that
        /// follows, so a value accepted by one of these switches is accepted by all of them.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_INVEN_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_INVEN_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_INVEN_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_INVEN_AICODE_ENABLED");
            }
        }

        /// <summary>
        /// Each switch reads and writes only its own field, so setting
        /// SCANNER_MAN_IN_AICODE_ENABLED leaves SCANNER_MAN_OUT_AICODE_ENABLED and
        /// SCANNER_INVEN_AICODE_ENABLED unchanged and raises no notification for them.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_MAN_IN_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_IN_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_IN_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_IN_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_MAN_OUT_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_OUT_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_OUT_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_OUT_AICODE_ENABLED");
            }
        }


        /// <summary>
        /// Although the name says EAN, the property is typed as ScannerAiCodeEnabledModes, so it
        /// takes exactly the same numeric values as the AI-code switches.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_MAN_IN_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_IN_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_IN_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_IN_EANCODE_ENABLED");
            }
        }

        /// <summary>
        /// None of these switches consults another, so any combination of values across the AI,
        /// EAN, CODE39 and DELIM variants can be stored and read back.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_MAN_IN_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_IN_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_IN_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_IN_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_MAN_IN_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_IN_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_IN_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_IN_DELIM_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_MAN_OUT_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_OUT_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_OUT_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_OUT_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_MAN_OUT_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_OUT_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_OUT_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_OUT_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_MAN_OUT_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_MAN_OUT_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_MAN_OUT_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_MAN_OUT_DELIM_ENABLED");
            }
        }

        /// <summary>
        /// The INVEN switches are split: the AI-code one sits further up beside the MAN_IN and
        /// MAN_OUT ones, and the EAN, CODE39 and DELIM ones start here. Check all four places when
        /// changing inventory scanning settings.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_INVEN_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_INVEN_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_INVEN_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_INVEN_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_INVEN_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_INVEN_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_INVEN_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_INVEN_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_INVEN_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_INVEN_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_INVEN_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_INVEN_DELIM_ENABLED");
            }
        }

        /// <summary>
        /// From here on, each prefix (TEST, ARTINFO, DEL, ORD_ROW, ORD_ART, BOOK) has four
        /// consecutive properties in the fixed order AI, EAN, CODE39, DELIM.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_TEST_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_TEST_AICODE_ENABLED;
                // Every read re-parses the field. A value written straight into
                // _SCANNER_TEST_AICODE_ENABLED by other code appears on the next get, but no
                // PropertyChanged is raised for that write, because only the setter calls
                // FirePropertyChanged.
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_TEST_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_TEST_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_TEST_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_TEST_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_TEST_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_TEST_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_TEST_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_TEST_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_TEST_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_TEST_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_TEST_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_TEST_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_TEST_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_TEST_DELIM_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ARTINFO_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_ARTINFO_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ARTINFO_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ARTINFO_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ARTINFO_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_ARTINFO_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ARTINFO_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ARTINFO_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ARTINFO_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_ARTINFO_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ARTINFO_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ARTINFO_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ARTINFO_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_ARTINFO_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ARTINFO_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ARTINFO_DELIM_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_DEL_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_DEL_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_DEL_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_DEL_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_DEL_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_DEL_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_DEL_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_DEL_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_DEL_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_DEL_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_DEL_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_DEL_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_DEL_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_DEL_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_DEL_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_DEL_DELIM_ENABLED");
            }
        }

        /// <summary>
        /// ORD_ROW and ORD_ART have identically shaped but separate fields, so copying one group's
        /// settings to the other means assigning all four properties one by one.
        /// </summary>
        public ScannerAiCodeEnabledModes SCANNER_ORD_ROW_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ROW_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ROW_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ROW_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ROW_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ROW_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ROW_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ROW_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ROW_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ROW_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ROW_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ROW_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ROW_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ROW_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ROW_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ROW_DELIM_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ART_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ART_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ART_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ART_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ART_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ART_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ART_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ART_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ART_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ART_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ART_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ART_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_ORD_ART_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_ORD_ART_DELIM_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_ORD_ART_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_ORD_ART_DELIM_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_BOOK_AICODE_ENABLED
        {
            get
            {
                var val = _SCANNER_BOOK_AICODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_BOOK_AICODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_BOOK_AICODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_BOOK_EANCODE_ENABLED
        {
            get
            {
                var val = _SCANNER_BOOK_EANCODE_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_BOOK_EANCODE_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_BOOK_EANCODE_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_BOOK_CODE39_ENABLED
        {
            get
            {
                var val = _SCANNER_BOOK_CODE39_ENABLED;
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_BOOK_CODE39_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_BOOK_CODE39_ENABLED");
            }
        }

        public ScannerAiCodeEnabledModes SCANNER_BOOK_DELIM_ENABLED
        {
            get
            {
                var val = _SCANNER_BOOK_DELIM_ENABLED;
                // The getter never inspects the text itself. An empty or missing entry reads as 0
                // only if the helper returns null for it.
                return (ScannerAiCodeEnabledModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _SCANNER_BOOK_DELIM_ENABLED = ((int)value).ToString();
                FirePropertyChanged("SCANNER_BOOK_DELIM_ENABLED");
            }
        }

        /// <summary>
        /// Kept as raw text. The getter returns the field unchanged and the setter stores whatever
        /// string it receives, null included, so any validation or numeric conversion of this value
        /// is left to the caller.
        /// </summary>
        public String KOLLI_DEFAULT_HEIGHT
        {
            get
            {
                return _KOLLI_DEFAULT_HEIGHT;
            }
            set
            {
                _KOLLI_DEFAULT_HEIGHT = value;
                FirePropertyChanged("KOLLI_DEFAULT_HEIGHT");
            }

        }


        /// <summary>
        /// Height, length and width are separate properties. A caller that updates all three raises
        /// three PropertyChanged events, and a listener handling the first still sees the other two
        /// at their old values.
        /// </summary>
        public String KOLLI_DEFAULT_LENGTH
        {
            get
            {
                return _KOLLI_DEFAULT_LENGTH;
            }
            set
            {
                _KOLLI_DEFAULT_LENGTH = value;
                FirePropertyChanged("KOLLI_DEFAULT_LENGTH");
            }

        }


        public String KOLLI_DEFAULT_WIDTH
        {
            get
            {
                return _KOLLI_DEFAULT_WIDTH;
            }
            set
            {
                _KOLLI_DEFAULT_WIDTH = value;
                FirePropertyChanged("KOLLI_DEFAULT_WIDTH");
            }

        }
        public PrintFsOrderModes PRINT_FS_ORDER
        {
            get
            {
                var val = _PRINT_FS_ORDER;
                return (PrintFsOrderModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _PRINT_FS_ORDER = ((int)value).ToString();
                FirePropertyChanged("PRINT_FS_ORDER");
            }
        }

        public OrderShowOrderedQty GUI_ORDER_SHOW_ORDERED_QTY
        {
            get
            {
                var val = _GUI_ORDER_SHOW_ORDERED_QTY;
                return (OrderShowOrderedQty)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _GUI_ORDER_SHOW_ORDERED_QTY = ((int)value).ToString();
                FirePropertyChanged("GUI_ORDER_SHOW_ORDERED_QTY");
            }
        }

        /// <summary>
        /// Unlike INVENTORY_SCANNER_MODE below, this stays a plain string, so any text is kept and
        /// returned exactly as given, including text that is not a number.
        /// </summary>
        public String INVENTORY_INITIAL_VALUE
        {
            get
            {
                return _INVENTORY_INITIAL_VALUE;
            }
            set
            {
                _INVENTORY_INITIAL_VALUE = value;
                FirePropertyChanged("INVENTORY_INITIAL_VALUE");
            }

        }
        public InventoryScannerModes INVENTORY_SCANNER_MODE
        {
            get
            {
                var val = _INVENTORY_SCANNER_MODE;
                return (InventoryScannerModes)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _INVENTORY_SCANNER_MODE = ((int)value).ToString();
                FirePropertyChanged("INVENTORY_SCANNER_MODE");
            }
        }
        /// <summary>
        /// Same pass-through as INVENTORY_INITIAL_VALUE: no conversion and no fallback, so null
        /// comes back if null was stored.
        /// </summary>
        public String ORDER_INITIAL_VALUE
        {
            get
            {
                return _ORDER_INITIAL_VALUE;
            }
            set
            {
                _ORDER_INITIAL_VALUE = value;
                FirePropertyChanged("ORDER_INITIAL_VALUE");
            }

        }
        /// <summary>
        /// The type is OrderShowDeliveryDate while the property and field names say SHIPDATE. The
        /// stored number is cast to OrderShowDeliveryDate regardless of the name.
        /// </summary>
        public OrderShowDeliveryDate GUI_ORDER_SHOW_SHIPDATE
        {
            get
            {
                var val = _GUI_ORDER_SHOW_SHIPDATE;
                return (OrderShowDeliveryDate)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                _GUI_ORDER_SHOW_SHIPDATE = ((int)value).ToString();
                FirePropertyChanged("GUI_ORDER_SHOW_SHIPDATE");
            }
        }


        public PicklistOrderMode PICKLIST_ORDER_MODE
        {
            get
            {
                var val = _PICKLIST_ORDER_MODE;
                return (PicklistOrderMode)IniStringHelper.AsInteger(val, default(int?)).GetValueOrDefault(0);
            }
            set
            {
                // Like every enum setter in this file, it writes the number without checking that
                // the value is a declared PicklistOrderMode member.
                _PICKLIST_ORDER_MODE = ((int)value).ToString();
                FirePropertyChanged("PICKLIST_ORDER_MODE");
            }
        }
    }
}
