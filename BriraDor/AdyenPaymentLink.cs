/*
 * Holds one payment link record: its url, the serialized basket, total amount, status and an
 * optional customer uuid, all as plain settable properties.
 */
using System;

namespace BriraDor
{
    public class AdyenPaymentLink
    {
        public string Id { get; set; }
        public string NotificationType { get; set; }
        public string NotificationValue { get; set; }
        public string Url { get; set; }
        public string SerializedBasket { get; set; }
        public System.DateTime CreatedAt { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<System.Guid> CustomerUuid { get; set; }
        public string Status { get; set; }
    }
}
