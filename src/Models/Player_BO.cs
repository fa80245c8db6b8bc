/*
 * Plain carrier for a game's players, subject, scores and winner; it has no set in
 * Competition_DBEntities6.
 */
namespace Competition_Blasts_Project.Models
{
    public partial class Player_BO
    {
        public int PId { get; set; }
        public int oppenentID { get; set; }
        public string Subject { get; set; }
        public int Player2_Id { get; set; }
        public int Player1_Score { get; set; }
        public int Player2_Score { get; set; }
        public int Winner { get; set; }
    }
}
