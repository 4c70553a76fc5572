/*
 * Builds the four search parameters of a product find call. One constructor matches the add
 * request's model as whole words in the model field; the other matches a regex against product
 * names.
 */
using System;

namespace WebOrderModule.Api2Cart
{
    public class a2cProductFind
    {
        public a2cProductFind(a2cProductAdd pItem)
        {
            this.find_params = "whole_words";
            this.find_value = pItem.model;
            this.find_what = "";
            this.find_where = "model";
        }

        public a2cProductFind(String fValue)
        {
            this.find_params = "regex";
            this.find_value = fValue;
            this.find_what = "";
            this.find_where = "name";
        }
        
        public String find_value { get; set; }
        public String find_where { get; set; }
        public String find_params { get; set; }
        public String find_what { get; set; }
    }
}
