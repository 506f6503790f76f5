using System;
using System.Drawing.Imaging;
using System.IO;
using Logistik2Client.Helpers;
using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// Order delivery: fetches an order for delivery, edits its delivery and return rows, and
    /// reports it back to Visma with the customer's signature.
    /// </summary>
    public class OrderForDeliveryController
    {
        public static DeliveryOrderModel CreateNewModel()
        {
            return new DeliveryOrderModel();
        }

        public static DeliveryOrderModel CreateNewFromVisma(string ordernr)
        {
            Logistik2ClientI.WaitForNetwork();
            TLogOrder order = Logistik2ClientI.theServer.getOrderForDelivery(Logistik2ClientI.setting.Accesskey, ordernr);
            return new DeliveryOrderModel(order);
        }

        public static DeliveryOrderRowModel CreateNewArticleRow(DeliveryOrderModel model, bool returrad)
        {
            return CreateNewRow(false, returrad);
        }

        public static DeliveryOrderRowModel CreateNewTextRow(DeliveryOrderModel model, bool returrad)
        {
            return CreateNewRow(true, returrad);
        }

        static DeliveryOrderRowModel CreateNewRow(bool textrad, bool returrad)
        {
            TLogOrderrad raw = new TLogOrderrad();
            raw.textrad = textrad;
            // A new row is not linked to a row of the order in Visma.
            raw.befintligtradnr = -1;
            raw.kopplad_rad = -1;
            return new DeliveryOrderRowModel(raw, returrad);
        }

        public static void AddRow(DeliveryOrderModel model, DeliveryOrderRowModel row)
        {
            CollectionHelper.AddTo<DeliveryOrderRowModel>(model.ItemList, row);
        }

        /// <summary>
        /// Puts replacement in the row of original (found by its hash code); appends it when
        /// that row is not found once.
        /// </summary>
        public static void Replace(DeliveryOrderModel model, DeliveryOrderRowModel original, DeliveryOrderRowModel replacement)
        {
            System.Data.DataRow[] rows = model.ItemList.Select("HashCode=" + original.GetHashCode());
            if (rows.Length != 1)
            {
                AddRow(model, replacement);
                return;
            }
            rows[0]["instance"] = replacement;
            CollectionHelper.UpdateRowFromBaseObject<DeliveryOrderRowModel>(rows[0]);
        }

        public static void Remove(DeliveryOrderModel model, DeliveryOrderRowModel row)
        {
            foreach (System.Data.DataRow r in model.ItemList.Select("HashCode=" + row.GetHashCode()))
            {
                model.ItemList.Rows.Remove(r);
            }
        }

        /// <summary>
        /// Reports the delivered and returned rows (AterrapporteraOrderLeverans), then stores
        /// the signature with the order.
        /// </summary>
        public static void SaveToVisma(DeliveryOrderModel model)
        {
            Logistik2ClientI.WaitForNetwork();
            int orderno = int.Parse(model.OrderNo);
            if (!Logistik2ClientI.theServer.AterrapporteraOrderLeverans(orderno, model.GetRawData(), Logistik2ClientI.setting.DispatchNotePrinter))
            {
                throw new Exception("Servern tog inte emot leveransen.");
            }
            if (model.Signature != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    model.Signature.Save(ms, ImageFormat.Bmp);
                    Logistik2ClientI.theServer.storeOrderSignature(model.OrderNo, new RemObjects.SDK.Types.Binary(ms.ToArray()));
                }
            }
        }

        /// <summary>
        /// Fetches the order's receipt (the dispatch note print data) and prints it on the
        /// receipt printer.
        /// </summary>
        public static void PrintReciept(DeliveryOrderModel model)
        {
            Logistik2ClientI.WaitForNetwork();
            TPrintTemplate template = Logistik2ClientI.theServer.getFoljesedelPrintdata(model.OrderNo, new TPrintTemplateParam[0]);
            RecieptPrinterController.GetInstance().Print(template, model.OrderNo);
        }
    }
}
