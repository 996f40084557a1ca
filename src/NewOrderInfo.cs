/*
 * A serializable order id with one string and one flag.
 */
using System;
[Serializable]
public class NewOrderInfo
{
    public string orderId;
    public string supportPay;
    public bool use3839Pay;
}
