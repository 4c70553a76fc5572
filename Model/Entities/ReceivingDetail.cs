// Hand-written part of ReceivingDetail: the receiving document's number and store, shown in the serial number history.
namespace Model
{
    public partial class ReceivingDetail
    {
        public string ReceivingNum => ReceivingHeader.ReceivingNum;
        public InvGroup InvGroup => ReceivingHeader.CompanyLocation.InvGroup;
    }
}
