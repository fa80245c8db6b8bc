/*
 * Runs the site's data operations over one shared Entity Framework context: player registration,
 * lookup and deletion, player and admin login, statuses, notifications, quiz questions and admin
 * profile edits. Passwords saved by addPlayer and updateAdminPassword, and those checked at login,
 * pass through Hash, which yields salt:hash text. Each add, update and delete calls SaveChanges at
 * once, so every such call commits on its own.
 */
namespace Competition_Blasts_Project.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    
    public class Competition_Blast_Method : Interface_Competition_Blast
    {
        /// <summary>
        /// One context is shared by all methods of the instance, so entities it returns stay
        /// tracked by it.
        /// </summary>
        Competition_DBEntities6 db = new Competition_DBEntities6();

        /// <summary>
        /// Returns a base64 salt, a colon, then a base64 PBKDF2-SHA256 key (600000 iterations, 32
        /// bytes). Without a stored value, a random 16-byte salt is made. With one, its text before
        /// the colon is reused, so the same password reproduces the stored string exactly. The
        /// salt's UTF-8 text, not its decoded bytes, is the PBKDF2 salt, so existing hashes depend
        /// on keeping this. A null password is hashed as empty.
        /// </summary>
        static string Hash(string password, string stored = null)
        {
            string salt = stored?.Split(':')[0] ?? Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            return salt + ":" + Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(password ?? "", Encoding.UTF8.GetBytes(salt), 600000, HashAlgorithmName.SHA256, 32));
        }

        public void addPlayer(Player p)
        {
            // Blank or whitespace passwords are stored as given.
            if (!string.IsNullOrWhiteSpace(p.Password))
                p.Password = Hash(p.Password);
            db.Players.Add(p);
            db.SaveChanges();
        }
        public List<Player> getPlayerList()
        {
            return db.Players.ToList();
        }

        public Player checkLogin(Player p)
        {
          try
            {
             // The email filter runs in SQL, and AsEnumerable moves the hash comparison into
             // memory. First throws InvalidOperationException when nothing matches, and the catch
             // rethrows it to the caller.
             return db.Players.Where(x => x.Email == p.Email).AsEnumerable().First(x => x.Password == Hash(p.Password, x.Password));
          
            }
            catch(InvalidOperationException)
            {
                throw;

            }
          
        }
        public Admin adminLogin(Player p)
        {
            try
            {
                // Same check as checkLogin, but against Admins; the Player argument only carries
                // the credentials.
                return db.Admins.Where(x => x.Email == p.Email).AsEnumerable().First(x => x.Password == Hash(p.Password, x.Password));

            }
            catch (InvalidOperationException)
            {
                throw;
             
            }

        }
        public Player findPlayer(int id)
        {
            return db.Players.Find(id);
        }
        public void AddStatus(Status s)
        {
            db.Status.Add(s);
            db.SaveChanges();
        }
        public Admin getAdmin(int id)
        {
            return db.Admins.Find(id);
        }
        public bool verifyEmail(string email)
        {

            try
            {
                // First throws when no player has this email, and that is turned into false.
                db.Players.First(x => x.Email == email);

                return true;

            }
            catch (InvalidOperationException)
            {
                
                return false;

            }
          
        }
        public List<String> getStatusList(int id)
    {
        var list = db.Status.Where(sta => sta.PId == id).Select(sta => sta.Value).ToList();
        List<String> sta_list = new List<String>();
        for (int i = 0; i < list.Count; i++)
        {
            sta_list.Add(list[i]);
        }
            return sta_list;
    }
        public List<Subject> getSubjectList()
        {
            int subCount = 4;
            // Takes the Q_1 row of each subject whose Sub_Id is at most 4.
            var sublist = db.Subjects.Where(sub => sub.Sub_Id <= subCount && sub.Q_Id == "Q_1").ToList();
            List<Subject> sb_list = new List<Subject>();
            foreach (var sub in sublist)
            {
                sb_list.Add(sub);

            }
            return sb_list;
        }
        public Subject getQ(int subId, int qId)
        {
            // For example, subId 2 and qId 3 look up Sub_Id 2 with Q_Id Q_3. A missing row returns
            // a blank Subject instead of throwing.
            string q = "Q_" + qId;
            try
            {
                return db.Subjects.First(x => x.Sub_Id == subId && x.Q_Id == q);

            }
            catch (InvalidOperationException)
            {
                return new Subject();

            }
        }
        public String getSubject(int id)
        {
            // Unlike getQ, a missing row throws InvalidOperationException.
            var sub = db.Subjects.First(x => x.Sub_Id == id && x.Q_Id == "Q_1");
            return sub.Subject1;
        }
        public void AddNotification(Notification n)
        {
            db.Notifications.Add(n);
            db.SaveChanges();
        }
        public List<String> getNotificationList(int id)
        {
            var list = db.Notifications.Where(n => n.Player2_Id == id).ToList();
            List<String> notification_list = new List<String>();
            foreach(var n in list)
            {
                // For notifications addressed through Player2_Id, entries read Subject,P1_Score,
                // e.g. Math,7; a null score gives Math, with nothing after the comma.
                string s = n.Subject + "," + n.P1_Score;
                notification_list.Add(s);
                
            }

            return notification_list;

        }
        public Admin updateAdminFName(int id, string fname)
        {
            // Each admin update throws through First if the id is absent; otherwise it sets one
            // field, saves and returns the tracked admin.
            var admin = db.Admins.First(x=> x.Admin_Id == id);
            admin.FirstName = fname;
            db.SaveChanges();
            return admin;
        }
        public Admin updateAdminLName(int id, string lname)
        {
            var admin = db.Admins.First(x => x.Admin_Id == id);
            admin.LastName = lname;
            db.SaveChanges();
            return admin;
        }
        public Admin updateAdminMobile(int aid, string mob)
        {
            var admin = db.Admins.First(x => x.Admin_Id == aid);
            admin.Mobile = mob;
            db.SaveChanges();
            return admin;
        }
        public Admin updateAdminAddress(int aid, string add)
        {
            var admin = db.Admins.First(x => x.Admin_Id == aid);
            admin.Address = add;
            db.SaveChanges();
            return admin;
        }
        public Admin updateAdminCity(int aid, string city)
        {
            var admin = db.Admins.First(x => x.Admin_Id == aid);
            admin.City = city;
            db.SaveChanges();
            return admin;
        }
        public Admin updateAdminPassword(int aid, string password)
        {
            var admin = db.Admins.First(x => x.Admin_Id == aid);
            // Each new password gets a fresh random salt.
            admin.Password = Hash(password);
            db.SaveChanges();
            return admin;
        }
        public void deletePlayer(int id)
        {
            // Throws InvalidOperationException when the id is absent, so nothing is removed.
            var player = db.Players.First(x => x.PId == id);
            db.Players.Remove(player);
            db.SaveChanges();
        }
       
    }
}
