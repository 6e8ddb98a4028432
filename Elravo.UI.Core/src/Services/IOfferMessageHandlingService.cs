/*
 * Manages OfferMessage entries: lists them as an observable collection, adds them and deletes them
 * by offer ID; Update and Optimize return ints.
 */
using Elravo.Functions.Device;
using Elravo.UI.Core.ValueObjects;
using System.Collections.ObjectModel;

namespace Elravo.UI.Core.Services
{
    public interface IOfferMessageHandlingService
    {
        ObservableCollection<OfferMessage> GetList();
        int Update();
        bool Add(OfferMessage offerMessage);
        bool Delete(string offerID);
        int Optimize();
    }
}
