namespace WebOrderModule.Api2Cart
{
    /// <summary>
    /// One option of a product variant, sent by a2cProductVariant as attributes[type][value]=price.
    /// </summary>
    public class a2cAttribute
    {
        public a2cAttribute() { }

        public a2cAttribute(string type, string value, string price)
        {
            this.type = type;
            this.value = value;
            this.price = price;
        }

        public string type { get; set; }
        public string value { get; set; }
        public string price { get; set; }
    }
}
