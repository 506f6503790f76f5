/*
 * Holds a discount kind, Percent or Money, and converts it both ways to TRabattTyp: Money maps to
 * Valuta, and Percent maps to Procent. ToString yields "KR" for Money and "%" otherwise.
 */
namespace NorriNia
{
    public class DiscountType 
    {
        public enum Types { Percent, 
            Money
        };
        private Types _rabatt;

        public DiscountType(TRabattTyp str)
        {
            SPCSText = str;
        }
        public DiscountType(Types rbt)
        {
            _rabatt = rbt;
        }

        public Types AsType
        {
            get{ return _rabatt;}
            set { _rabatt = value; }
        }

        public TRabattTyp SPCSText
        {
            get {
                if (_rabatt == Types.Money) { 
                    return TRabattTyp.Valuta;
                }
                else
                {
                    return TRabattTyp.Procent; ;
                }
            }
            // The setter first assumes Percent, so any TRabattTyp other than Valuta ends as
            // Percent, including a value outside the named members. The TRabattTyp constructor
            // also goes through this setter.
            set { _rabatt = Types.Percent;
                  if (value == TRabattTyp.Valuta)
                  { _rabatt = Types.Money;    }
            }
        }

        public override string ToString()
        {
            if (_rabatt == Types.Money)
            {                
                return "KR";
            }
            else{
                return "%";
            }
        }

    }
}
