/*
 * Holds the euro buy and sell values from a publisher's data set and formats them as two text
 * lines; the constructor registers the object with that publisher.
 */
using System;
using System.Text;
using System.Data;

namespace WindowsFormsApplication1.BLL
{
    public class EURCls : IObserver, IDisplay
    {

        private string EURBuy;
        private string EURSell;

        public EURCls(Publisher publisher)
        {
            publisher.RegisterObserver(this);
        }

        public StringBuilder Display()
        {
            StringBuilder data = new StringBuilder();
            data.AppendLine("Euro Buy =" + EURBuy);
            data.AppendLine("Euro Sell =" + EURSell);
            return data;
        }


        public void Update(DataSet kurDs)
        {
            // The euro is taken from row 2 of the first table, so the feed needs at least three
            // rows and the columns ALIS and SATIS.
            EURBuy = kurDs.Tables[0].Rows[2]["ALIS"].ToString();
            EURSell = kurDs.Tables[0].Rows[2]["SATIS"].ToString();
            Display();
        }
    }
}
