/*
 * Models one line of an order that can hold nested child items, with computed price and display
 * text. SubItemText lists only the direct children, while ToString walks the whole tree
 * recursively.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Common.Mobile.Models.Order
{
    public class ModelOrderItem
    {
        public ModelOrderItem()
        {
            // Starts with an empty list, so a new item has no children; the getters still check
            // for null because the setter can replace the list.
            Items = new List<ModelOrderItem>();
        }
        public Guid Id { get; set; }
        public int SortIndex { get; set; }
        public string RecipientName { get; set; }
        public string Name { get; set; }
        public bool IsCategory { get; set; }
        public bool IsSelection { get; set; }
        public bool IsModifier { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice
        {
            // Uses only this item's own Price; child prices are not added. For example, Price 2.50
            // × Quantity 3 gives 7.50.
            get { return Price * Quantity; }
        }
        public string SpecialInstructions { get; set; }
        public int MenuItemId { get; set; }
        public int? GroupInstanceId { get; set; }
        public string ConsumerName { get; set; }
        public IList<ModelOrderItem> Items { get; set; }

        public string ItemText
        {
            get { return $"({Quantity}) {Name}"; }
        }

        public string SubItemText
        {
            get
            {
                // Returns null rather than an empty string when there are no children.
                if (Items == null || Items.Count == 0)
                    return null;

                var builder = new StringBuilder();
                foreach(var i in Items)
                {
                    builder.AppendLine(" " + i.Name);
                }

                // Trims trailing '\n' characters so the text does not end on a blank line.
                return builder.ToString().TrimEnd('\n');
            }
        }

        public override string ToString()
        {

            var builder = new StringBuilder($"{Name}\n");

            if(Items != null && Items.Count > 0)
            {
                foreach(var i in Items)
                {
                    // Recursion nests children: a child "Fries" holding "Salt" gives "* Fries\n*
                    // Salt" under the parent name.
                    builder.AppendLine($"* {i.ToString()}");
                }
            }

            return builder.ToString().TrimEnd('\n');

        }
    }


}
