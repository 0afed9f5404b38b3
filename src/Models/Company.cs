/*
 * A plain data class holds three settable values, and each property reads and writes its backing
 * field directly.
 */
namespace Uploader.BLL.Models
{
    public class Company
    {
        private int c;
        private string name;
        private int prtCompany;

        public int C
        {
            get => c;
            set => c = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public int Prt_Company
        {
            get => prtCompany;
            set => prtCompany = value;
        }
    }
}
