namespace CustomersdbShared.Models
{
    /// <summary>
    /// The shopping cart kept in the browser's local storage; ItemCount is derived from Items, so
    /// it is not stored.
    /// </summary>
    public class Cart
    {
        public List<CartItem> Items { get; set; } = new List<CartItem>();
        public int OrganizationId { get; set; }
        public DateTime LastAccessed { get; set; }
        public int TimeToLiveInSeconds { get; set; } = 3600;
        public int ItemCount => Items.Sum(a => a.Quantity);

        public void ResetCart()
        {
            Items.Clear();
        }
    }
}
