/*
 * Request naming one guild applicant by unsigned uid.
 */
namespace sanguoprotocol
{
    public partial class CSReqPassGuildApplicant
    {
        public uint applicant_uid;
    }
}
