/*
 * Two kinds: Procent is zero and the default, Valuta is one.
 */
namespace OO4Service
{
    public enum RabattTyp
    {
        Procent,
        Valuta
    }
}
