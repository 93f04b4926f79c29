/*
 * Declares the callback a publisher invokes with the newly read data set.
 */
using System;
using System.Data;

namespace WindowsFormsApplication1.BLL
{
    public interface IObserver
    {
        void Update(DataSet kurDS);
    }
}
