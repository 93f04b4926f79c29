/*
 * Holds the US dollar buy and sell values from a publisher's data set and formats them as two text
 * lines; the constructor registers the object with that publisher.
 */
using System;
using System.Text;
using System.Data;

namespace WindowsFormsApplication1.BLL
{
    class USDCls : IObserver, IDisplay
    {

        private string USDBUY;
        private string USDSELL;

        public USDCls(Publisher publisher)
        {
            publisher.RegisterObserver(this);
        }

        public StringBuilder Display()
        {
            StringBuilder data = new StringBuilder();
            data.AppendLine("USD Buy =" + USDBUY);
            data.AppendLine("USD Sell =" + USDSELL);
            return data;
        }


        public void Update(DataSet kurDS)
        {
            // The dollar is taken from row 1 of the first table, so the feed needs at least two
            // rows and the columns ALIS and SATIS.
            USDBUY = kurDS.Tables[0].Rows[1]["ALIS"].ToString();
            USDSELL = kurDS.Tables[0].Rows[1]["SATIS"].ToString();
            Display();
        }
    }
}
