/*
 * One status text posted for the player with id PId.
 */
namespace Competition_Blasts_Project.Models
{
    public partial class Status
    {
        public int Status_Id { get; set; }
        public int PId { get; set; }
        public string Value { get; set; }
    }
}
