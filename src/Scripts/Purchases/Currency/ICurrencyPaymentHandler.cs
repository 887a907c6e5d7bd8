/*
 * Contract to attempt a payment of an amount, reporting success or failure through callbacks.
 */
using System;

namespace Zalvevex.Purchases
{
    public interface ICurrencyPaymentHandler
    {
        void TryToPay(int value, Action succesCallback, Action failedCallback);
    }
}
