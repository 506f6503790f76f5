using NorriNia.Models;

namespace NorriNia.Controllers
{
    /// <summary>
    /// Changes to an order's tax reduction people. The grid on the tax reduction page shows the
    /// model's list, so an added person is filled in there.
    /// </summary>
    public class OrderController
    {
        private readonly OrderModel model;

        public OrderController(OrderModel model)
        {
            this.model = model;
        }

        public void AddNewTaxItemVisual()
        {
            model.TaxReductionItemModels.Add(new TaxReductionItemModel());
        }

        public void DeleteTaxItemVisual(TaxReductionItemModel item)
        {
            model.TaxReductionItemModels.Remove(item);
        }
    }
}
