/*
 * Reads the rate feed into a data set and notifies registered observers when it differs from the
 * copy kept in the shared cache under one key. BindTheData loads the feed from the address in the
 * KUR_XML environment variable, or from a fixed address if it is unset. On an empty cache, or when
 * a row differs, it calls DataChanged, which passes the data set to each observer in registration
 * order, and then stores that data set in the cache. Observers must be registered before
 * BindTheData is called to receive that notification.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace WindowsFormsApplication1.BLL
{
    public class Publisher : IObserverBs
    {
        private ArrayList ObserverList;
        /// <summary>
        /// Last data set read by BindTheData and handed to observers unchanged; it is null until
        /// the first read.
        /// </summary>
        private DataSet ds;

        public Publisher()
        {
            ObserverList = new ArrayList();
        }

        public void RegisterObserver(IObserver observer)
        {
            // Duplicates are not checked, so an observer added twice is updated twice per
            // notification.
            ObserverList.Add(observer);
        }

        public void UnsubscribeObserver(IObserver observer)
        {
            ObserverList.Remove(observer);
        }

        public void InformObservers()
        {
            for (int i = 0; i < ObserverList.Count; i++)
            {
                IObserver obs = (IObserver)ObserverList[i];
                obs.Update(ds);
            }
        }

        public void BindTheData()
        {
            try
            {

                ds = new DataSet();
                ds.ReadXml(Environment.GetEnvironmentVariable("KUR_XML") ?? "http://xml.altinkaynak.com.tr/altinkaynak.xml");
                DataSet getcache;

                // On a first run, or after the entry is evicted, observers are notified without
                // any comparison.
                if (AppCache.Caching.Cache["Veriler"] == null)
                {
                    DataChanged();
                    AppCache.Caching.Cache.Insert("Veriler", ds);
                }
                else
                {
                    getcache = AppCache.Caching.Cache["Veriler"] as DataSet;
                     // Row 0 is skipped; columns 1 and 2 are compared as text. A row that the
                     // cached list lacks counts as a change.
                     for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
                     {
                         if (i >= getcache.Tables[0].Rows.Count ||
                             ds.Tables[0].Rows[i][1].ToString() != getcache.Tables[0].Rows[i][1].ToString() ||
                             ds.Tables[0].Rows[i][2].ToString() != getcache.Tables[0].Rows[i][2].ToString())
                         {
                             DataChanged();
                             // The cache is replaced only on a change, so an unchanged feed leaves
                             // the earlier data set in place.
                             AppCache.Caching.Cache.Insert("Veriler", ds);
                             break;
                         }
                     }                 
                }



            }
            catch (Exception)
            {
                throw;
            }
        }

        public void DataChanged()
        {
            InformObservers();
        }

    }
}
