using Se.BELNOLIO.Utils;
using Xunit;

namespace Logistik2Client.Tests
{
    public class BarcodeTests
    {
        /// <summary>
        /// GS1-128 with GTIN (01), count (37, ended by the GS separator) and batch (10).
        /// </summary>
        [Fact]
        public void AiCodeGivesArticleQuantityAndBatch()
        {
            AiParser parser = new AiParser();
            parser.Init();

            Assert.True(parser.Match("]C1" + "0107350053850015" + "3712" + "\u001d" + "10BATCH7"));
            AiCode ai = parser.GetAiCode();

            Assert.Equal("7350053850015", ai.GTINorContent);
            Assert.Equal(12, ai.ItemCount);
            Assert.Equal("BATCH7", ai.Batchnr);
        }
    }
}
