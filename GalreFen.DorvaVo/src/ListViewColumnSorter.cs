/*
 * Orders ListViewItem pairs by the text of one sub-item column, compared without regard to case,
 * in the direction set by a SortOrder. SortColumn and Order are plain setters over the fields that
 * Compare reads, so changing them changes the result of the next comparison.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace GalreFen.DorvaVo
    {
    public class ListViewColumnSorter : IComparer
        {

        protected int ColumnToSort;
        protected CaseInsensitiveComparer ObjectCompare;
        protected SortOrder OrderOfSort;

        public ListViewColumnSorter()
            {
            ColumnToSort = 0;
            // Sorting starts as None, so Compare reports every pair as equal until Order is set.
            OrderOfSort = System.Windows.Forms.SortOrder.None;
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
            }
        public ListViewColumnSorter(int col)
            {
            ColumnToSort = col;
            OrderOfSort = System.Windows.Forms.SortOrder.None;
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
            }

        /// <summary>
        /// Both arguments are cast to ListViewItem, then the SubItems[ColumnToSort] texts are
        /// compared. Descending flips the sign. For example, "apple" against "Banana" is negative
        /// when Ascending and positive when Descending.
        /// </summary>
        public virtual int Compare(object x, object y)
            {
            
            ListViewItem listViewX = (ListViewItem)x;
            ListViewItem listViewY = (ListViewItem)y;

            int retVal = ObjectCompare.Compare(listViewX.SubItems[ColumnToSort].Text,
                    listViewY.SubItems[ColumnToSort].Text);

            if (OrderOfSort == SortOrder.Ascending)
                {
                return retVal;
                }
            else if (OrderOfSort == SortOrder.Descending)
                {
                return (-retVal);
                }
            else
                {
                return 0;
                }
            }

        public SortOrder Order
            {
            set
                {
                OrderOfSort = value;
                }
            get
                {
                return OrderOfSort;
                }
            }

        public int SortColumn
            {
            set
                {
                ColumnToSort = value;
                }
            get
                {
                return ColumnToSort;
                }
            }

        }
    }
