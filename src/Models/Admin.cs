/*
 * Entity for an administrator's profile and login; the tests show its Password holds a transformed
 * value, not the plain text passed to the service.
 */
namespace Competition_Blasts_Project.Models
{
    public partial class Admin
    {
        public int Admin_Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
