/*
 * Shows USD and EUR rates in one label: RefreshRates has the shared Publisher reload the data,
 * then joins the text of the two displays that the constructor tied to that publisher.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1.BLL;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private Publisher publisher;
        private USDCls usd;
        private EURCls eur;

        public Form1()
        {
            InitializeComponent();
            publisher = new Publisher();
            usd = new USDCls(publisher);
            eur = new EURCls(publisher);
        }

        // Runs on Load and on every tick of timer1.
        private void RefreshRates(object sender, EventArgs e)
        {
            try
            {
                publisher.BindTheData();
                label1.Text = usd.Display().ToString() + eur.Display().ToString();
            }
            catch (Exception ex)
            {
                // A failed load keeps the window open and puts the error message in place of the
                // rates.
                label1.Text = ex.Message;
            }
        }
    }
}
