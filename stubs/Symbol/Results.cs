// Stand-in for the Symbol device SDK base assembly: the result codes of a reader operation.
namespace Symbol
{
    public enum Results { SUCCESS, CANCELED }
}
