// Hand-written part of InvGroup: the address line shown in store lookups.
namespace Model
{
    public partial class InvGroup
    {
        public string CityStateZip => (City + ", " + State + " " + Zip).Trim(' ', ',');
    }
}
