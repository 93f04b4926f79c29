/*
 * Declares registering, removing and notifying observers, which the publisher implements.
 */
using System;

namespace WindowsFormsApplication1.BLL
{
    public interface IObserverBs
    {
        void RegisterObserver(IObserver observer);
        void UnsubscribeObserver(IObserver observer);
        void InformObservers();
    }
}
