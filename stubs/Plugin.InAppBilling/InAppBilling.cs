// Stand-in for the Plugin.InAppBilling package (billing): called members only. It answers unpaid: a purchase
// returns null and there is nothing to restore, unless a test's own call to SetPaidForTest says otherwise.
// Test-facing API, on CrossInAppBilling.Current:
//   SetPaidForTest(bool paid, params string[] ownedProductIds)   paid: purchases go through and the owned products
//                        (and those bought since) are returned for restore; false returns to unpaid and forgets them
//   Requested            the product ids PurchaseAsync was asked for, in order
//   IsConnected          between ConnectAsync and DisconnectAsync
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        public static InAppBillingImplementation Current { get; } = new InAppBillingImplementation();
    }

    public class InAppBillingImplementation
    {
        readonly object gate = new object();
        readonly List<InAppBillingPurchase> owned = new List<InAppBillingPurchase>();
        bool paid;

        public List<string> Requested { get; } = new List<string>();
        public bool IsConnected { get; private set; }

        public void SetPaidForTest(bool paid, params string[] ownedProductIds)
        {
            lock (gate)
            {
                this.paid = paid;
                owned.Clear();
                if (paid)
                {
                    owned.AddRange(ownedProductIds.Select(id => NewPurchase(id, null)));
                }
            }
        }

        public Task<bool> ConnectAsync()
        {
            IsConnected = true;
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            IsConnected = false;
            return Task.CompletedTask;
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            lock (gate)
            {
                IEnumerable<InAppBillingPurchase> purchases = paid ? owned.ToList() : new List<InAppBillingPurchase>();
                return Task.FromResult(purchases);
            }
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload)
        {
            lock (gate)
            {
                Requested.Add(productId);
                if (!paid)
                {
                    return Task.FromResult<InAppBillingPurchase>(null);
                }
                var purchase = NewPurchase(productId, payload);
                owned.Add(purchase);
                return Task.FromResult(purchase);
            }
        }

        static InAppBillingPurchase NewPurchase(string productId, string payload)
        {
            return new InAppBillingPurchase
            {
                Id = Guid.NewGuid().ToString("N"),
                ProductId = productId,
                Payload = payload,
                TransactionDateUtc = DateTime.UtcNow
            };
        }
    }
}

namespace Plugin.InAppBilling.Abstractions
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string Payload { get; set; }
        public DateTime TransactionDateUtc { get; set; }
    }
}
