/*
 * An order line that cannot change after construction; Order.Insert writes its values to LineItem
 * in this order, after the order id.
 */
namespace NorriTo.Model
{
    public class LineItemInfo
    {
        public LineItemInfo(int line, int itemId, string name, int quantity, decimal unitCost)
        {
            Line = line;
            ItemId = itemId;
            Name = name;
            Quantity = quantity;
            UnitCost = unitCost;
        }

        public int Line { get; private set; }
        public int ItemId { get; private set; }
        public string Name { get; private set; }
        public int Quantity { get; private set; }
        public decimal UnitCost { get; private set; }
    }
}
