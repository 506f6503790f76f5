/*
 * Declares two-valued settings enums marked remotable through RemObjects SDK so they can travel in
 * remote calls; in each enum the first member has value 0, so it is the default for any unset
 * field.
 */
using System.Reflection;
using RemObjects.SDK;
namespace Logistik2Client
{
  [Obfuscation(Exclude = true)]
  [RemotableAttribute()]
  public enum TTaxReductionMode
  {
    Disabled, 
    Enabled
  }

  [RemotableAttribute()]
  [Obfuscation(Exclude = true)]
  public enum TWebDefaultSendEmailMode
  {
    Never, 
    Always
  }

  [Obfuscation(Exclude = true)]
  [RemotableAttribute()]
  public enum TWebShowCustomerPrices
  {
    Never, 
    Always
  }

  [Obfuscation(Exclude = true)]
  [RemotableAttribute()]
  public enum TWebShowInvoiceLinkMode
  {
    Never, 
    Always
  }

  [RemotableAttribute()]
  [Obfuscation(Exclude = true)]
  public enum TWebUseBarcodeMode
  {
    No, 
    Yes
  }
}
