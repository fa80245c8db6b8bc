/*
 * Contract for the competition data operations, implemented by Competition_Blast_Method, covering
 * players, admins, statuses, notifications, quiz subjects and admin profile edits.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Competition_Blasts_Project.Models
{
    public interface Interface_Competition_Blast
    {
        void addPlayer(Player p);
        List<Player> getPlayerList();
        Player checkLogin(Player p);
        /// <summary>
        /// Takes a Player only as a holder for email and password.
        /// </summary>
        Admin adminLogin(Player p);
        Player findPlayer(int id);
        void AddStatus(Status s);
        Admin getAdmin(int id);
        bool verifyEmail(string email);
        List<String> getStatusList(int id);
        List<Subject> getSubjectList();
        /// <summary>
        /// qId is a number that the implementation turns into the text key Q_ followed by qId.
        /// </summary>
        Subject getQ(int subId, int qId);
        String getSubject(int id);
        void AddNotification(Notification n);
        List<String> getNotificationList(int id);
        Admin updateAdminFName(int id, string fname);
        Admin updateAdminLName(int id, string lname);
        Admin updateAdminMobile(int aid, string mob);
        Admin updateAdminAddress(int aid, string add);

        Admin updateAdminCity(int aid, string city);
        Admin updateAdminPassword(int aid, string password);

        void deletePlayer(int id);
    }
}
