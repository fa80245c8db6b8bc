/*
 * One played match: the two player ids, the subject, each side's optional score and the winner,
 * with navigation properties to both players.
 */
namespace Competition_Blasts_Project.Models
{
    using System;
    
    public partial class Game
    {
        public int Game_Id { get; set; }
        public int Player1_Id { get; set; }
        public int Player2_Id { get; set; }
        public string Subject { get; set; }
        public Nullable<int> P1_Score { get; set; }
        public Nullable<int> P2_Score { get; set; }
        public int Winner { get; set; }
    
        public virtual Player Player { get; set; }
        public virtual Player Player1 { get; set; }
    }
}
