/*
 * Holds one finished task ID as a single int.
 */
namespace sanguoprotocol
{
    public partial class SCDataMyTasks
    {
        public int finishedtaskid;
    }
}
