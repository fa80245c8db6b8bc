/*
 * Registered player with profile fields, image paths, and the games and notifications that link to
 * it. Its Required attributes supply the validation messages shown when profile or login fields
 * are missing.
 */
namespace Competition_Blasts_Project.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public partial class Player
    {
        public Player()
        {
            // Filling the navigation collections here means a new Player never has null
            // collections, even before it is saved.
            this.Games = new HashSet<Game>();
            this.Games1 = new HashSet<Game>();
            this.Notifications = new HashSet<Notification>();
            this.Notifications1 = new HashSet<Notification>();
        }
    
        public int PId { get; set; }
        [Required(ErrorMessage = "First Name is Required")]
        public string FirstName { get; set; }
        [Required(ErrorMessage = "Last Name is Required")]
        public string LastName { get; set; }
        [Required(ErrorMessage = "Mobile is Required")]
        public string Mobile { get; set; }
        [Required(ErrorMessage = "Address is Required")]
        public string Address { get; set; }
        [Required(ErrorMessage = "City is Required")]
        public string City { get; set; }
        [Required(ErrorMessage = "E-mail is Required")]
        public string Email { get; set; }
        /// <summary>
        /// Required is checked on the raw input; after addPlayer, the stored value is the salt:hash
        /// text from Hash.
        /// </summary>
        [Required(ErrorMessage = "Password is Required")]
        public string Password { get; set; }
        public string CoverImagePath { get; set; }
        public string ProfileImagePath { get; set; }
    
        /// <summary>
        /// The collections come in pairs because Game and Notification each reference two players.
        /// </summary>
        public virtual ICollection<Game> Games { get; set; }
        public virtual ICollection<Game> Games1 { get; set; }
        public virtual ICollection<Notification> Notifications { get; set; }
        public virtual ICollection<Notification> Notifications1 { get; set; }
    }
}
