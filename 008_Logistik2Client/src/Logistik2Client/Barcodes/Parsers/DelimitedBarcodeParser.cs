/*
 * Placeholder parser type with only an empty constructor and no behaviour.
 */
namespace Logistik2Client.Barcodes.Parsers
{
    public class DelimitedBarcodeParser
    {
        public DelimitedBarcodeParser()
        {

        }
    }
}
