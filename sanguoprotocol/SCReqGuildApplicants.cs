/*
 * Carries guild applicant entries in a list that starts empty.
 */
using System.Collections.Generic;

namespace sanguoprotocol
{
    public partial class SCReqGuildApplicants
    {
        public List<GuildApplicantInfo> applicants = new List<GuildApplicantInfo>();
    }
}
