/*
 * Groups range settings. Only the items-file range exists, and it is created eagerly so
 * clsItemsFileRange is never null after construction.
 */
using System;

namespace Uploader.BLL.Models
{    
    public class Range_Data_Classes
    {        
        public ItemsFileRange clsItemsFileRange;
        
        public Range_Data_Classes()
        {
            clsItemsFileRange = new ItemsFileRange();
        }

        #region Range Data Classes

        /// <summary>
        /// ItemsFileRange holds two integer limits, NumDaysLastUpdate and PrtNmLength. Both are
        /// freely settable with no range checks.
        /// </summary>
        public class ItemsFileRange
        {
            private int numDaysLastUpdate;
            private int prtNmLength;
            /// <summary>
            /// Both limits start at 30 unless a caller overrides them.
            /// </summary>
            public ItemsFileRange()
            {
                //Default for the items file
                numDaysLastUpdate = 30;
                prtNmLength = 30;
            }

            public int NumDaysLastUpdate
            {
                get
                {
                    return numDaysLastUpdate;
                }
                set
                {
                    numDaysLastUpdate = value;
                }
            }

            public int PrtNmLength
            {
                get
                {
                    return prtNmLength;
                }
                set
                {
                    prtNmLength = value;
                }
            }
        }

        #endregion

    }



}
