/*
 * Holds two timestamps, dateM and dateA, both set at construction.
 */
using System;

namespace Uploader.BLL.Models
{
    public class Prm_NotSave
    {
        public DateTime dateM, dateA;

        public Prm_NotSave()
        {
            dateM = DateTime.Now;
            dateA = DateTime.Now;
        }

    }
}
