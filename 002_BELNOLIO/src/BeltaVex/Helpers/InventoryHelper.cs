/*
 * Runs bulk passes over every inventory record that clear the inventory flag, set an inventory
 * date or zero the inventory quantity. Each pass sorts an Inventory model by code and walks it
 * with AdkNavFirst and AdkNavNext. It applies the change through static Inventory methods keyed by
 * article number, optionally filtered by the record's flag. The static LastPosition counts visited
 * records for progress display and is reset at the start of each pass, so two concurrent passes
 * mix their counts.
 */
using static AdkNet4Wrapper.Api;
using BELNOLIO.Adk.Models;
using System;
using System.ComponentModel;

namespace BeltaVex.Helpers
{
    public class InventoryHelper
    {
        /// <summary>
        /// Selection chooses between touching every record and touching only flagged ones; the
        /// Swedish Description texts label the choices for display.
        /// </summary>
        public class ClearFlagsOptions
        {
            public enum SelectionMode { 
                [Description("Alla")]
                All,
                [Description("Där inventeringsflaggan är satt")]
                WhereFlagIsSet
            }
            public SelectionMode Selection { get; set; }
        }

        /// <summary>
        /// Date is passed to Inventory.SetInventoryDate for each selected article.
        /// </summary>
        public class SetInventoryDateOptions
        {
            public enum SelectionMode
            {
                [Description("Alla")]
                All,
                [Description("Där inventeringsflaggan är satt")]
                WhereFlagIsSet
            }
            public SelectionMode Selection { get; set; }
            public DateTime Date { get; set; }
        }

        /// <summary>
        /// Only this option set adds WhereFlagIsNotSet, which lets a pass zero the quantities of
        /// unflagged articles alone.
        /// </summary>
        public class ClearInventoryQuantityOptions
        {
            public enum SelectionMode
            {
                [Description("Alla")]
                All,
                [Description("Där inventeringsflaggan är satt")]
                WhereFlagIsSet,
                [Description("Där inventeringsflaggan INTE är satt")]
                WhereFlagIsNotSet
            }
            public SelectionMode Selection { get; set; }
        }

        /// <summary>
        /// Property for progress bars etc
        /// </summary>
        public static int LastPosition { get; set; }

        /// <summary>
        /// Any selection other than WhereFlagIsSet clears every flag. WhereFlagIsSet ends in the
        /// same state, but it skips unflagged records instead of writing them.
        /// </summary>
        public static void ClearFlags(ClearFlagsOptions clearFlagsOptions)
        {
            // Reset before the walk so progress starts from zero. It counts every visited record,
            // not only the changed ones.
            LastPosition = 0;
            using (Inventory inventory = new Inventory())
            {
                // Sorting by code fixes the walk order, so LastPosition matches a record's
                // position in code order.
                inventory.AdkSortOrder =
                    ADK_SORT_ORDER.ADK_SORT_ORDER_BY_CODE;
                bool success = inventory.AdkNavFirst();
                while (success)
                {
                    LastPosition++;
                    if (clearFlagsOptions.Selection ==
                        ClearFlagsOptions.SelectionMode.WhereFlagIsSet)
                    {
                        if (inventory.Flag)
                        {
                            // The change goes through a static call by article number rather than
                            // through the open instance, which only supplies the navigation and
                            // the flag value.
                            Inventory.SetInventoryFlag(inventory.Article_number, false);
                        }
                    }
                    else
                    {
                        Inventory.SetInventoryFlag(inventory.Article_number, false);
                    }
                    success = inventory.AdkNavNext(1);
                }

            }
        }

        /// <summary>
        /// With All, every record gets options.Date; with WhereFlagIsSet, only flagged records do.
        /// </summary>
        public static void SetInventoryDate(SetInventoryDateOptions options)
        {
            LastPosition = 0;
            using (Inventory inventory = new Inventory())
            {
                inventory.AdkSortOrder =
                    ADK_SORT_ORDER.ADK_SORT_ORDER_BY_CODE;
                bool success = inventory.AdkNavFirst();
                while (success)
                {
                    LastPosition++;
                    if (options.Selection ==
                        SetInventoryDateOptions.SelectionMode.WhereFlagIsSet)
                    {
                        if (inventory.Flag)
                        {
                            Inventory.SetInventoryDate(
                                inventory.Article_number,
                                options.Date);
                        }
                    }
                    else
                    {
                        Inventory.SetInventoryDate(
                                inventory.Article_number,
                                options.Date);
                    }
                    success = inventory.AdkNavNext(1);
                }

            }
        }

        /// <summary>
        /// Makes a three-way choice: WhereFlagIsSet zeroes flagged records, WhereFlagIsNotSet
        /// zeroes unflagged ones, and All, the else branch, zeroes every record. For example, with
        /// three articles flagged true, false and true, the three modes zero two, one and three
        /// quantities respectively, and LastPosition ends at 3 each time.
        /// </summary>
        public static void ClearInventoryQuantity(ClearInventoryQuantityOptions options)
        {
            LastPosition = 0;
            using (Inventory inventory = new Inventory())
            {
                inventory.AdkSortOrder =
                    ADK_SORT_ORDER.ADK_SORT_ORDER_BY_CODE;
                bool success = inventory.AdkNavFirst();
                while (success)
                {
                    LastPosition++;
                    if (options.Selection ==
                        ClearInventoryQuantityOptions.SelectionMode.WhereFlagIsSet)
                    {
                        if (inventory.Flag)
                        {
                            Inventory.SetInventoryQuantity(
                                inventory.Article_number, 
                                0);
                        }
                    }
                    else if (options.Selection == 
                        ClearInventoryQuantityOptions.SelectionMode.WhereFlagIsNotSet)
                    {
                        if (!inventory.Flag)
                        {
                            Inventory.SetInventoryQuantity(
                                inventory.Article_number,
                                0);
                        }
                    }
                    else
                    {
                        Inventory.SetInventoryQuantity(
                            inventory.Article_number,
                            0);
                    }
                    success = inventory.AdkNavNext(1);
                }

            }
        }
    }
}
