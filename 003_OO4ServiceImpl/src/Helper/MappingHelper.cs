/*
 * An empty class that holds no state and has only a parameterless constructor.
 */
using OrderOnlineLib.DataTypes;
using CommonsLib;
using OO4Service.Settings;

namespace OO4ServiceImpl.Helper
{
    public class MappingHelper
    {
        public MappingHelper()
        {

        }
    }
}
