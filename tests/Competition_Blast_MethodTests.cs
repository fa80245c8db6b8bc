/*
 * xUnit tests that run the Competition_Blast_Method operations against a fresh SQLite file. They
 * cover players, logins, admin profile updates, statuses, challenges and subject questions. xUnit
 * makes a new instance for each fact, so the constructor wipes and recreates the database before
 * every test and inserts one admin with email "ad". The db field seeds and reads rows directly,
 * while i calls the service. Where a fact reads data back after writing it, it often uses a second
 * Competition_Blast_Method instance.
 */
namespace Competition_Blasts_Project.Tests
{
    using System;
    using System.Data.Entity.Validation;
    using System.Linq;
    using Competition_Blasts_Project.Models;
    using Microsoft.Data.Sqlite;
    using Xunit;

    public class Competition_Blast_MethodTests
    {
        Competition_DBEntities6 db = new Competition_DBEntities6();
        Interface_Competition_Blast i = new Competition_Blast_Method();

        public Competition_Blast_MethodTests()
        {
            // Closes pooled connections left by earlier tests, which could otherwise keep the file
            // open so that the Delete below fails.
            SqliteConnection.ClearAllPools();
            System.IO.File.Delete("Competition_DB.sqlite");
            db.Database.CreateIfNotExists();
            // In the empty table this becomes Admin_Id 1, the id every admin fact passes.
            db.Admins.Add(new Admin { Email = "ad" });
            db.SaveChanges();
        }

        /// <summary>
        /// Registers a player with every field filled and returns the same object; callers read its
        /// PId after addPlayer has saved it.
        /// </summary>
        Player Add(string email, string password = "pw")
        {
            var p = new Player { FirstName = "F", LastName = "L", Mobile = "1", Address = "A", City = "C", Email = email, Password = password };
            i.addPlayer(p);
            return p;
        }

        [Fact]
        public void RegistersAndListsPlayers()
        {
            Add("a");
            Add("b");
            // A blank password fails entity validation, and the list check below shows that the
            // rejected player was not stored.
            Assert.Throws<DbEntityValidationException>(() => Add("c", " "));
            Assert.Equal(new[] { "a", "b" }, i.getPlayerList().Select(p => p.Email));
        }

        [Fact]
        public void PlayerLogsIn()
        {
            Add("a");
            // The stored password differs from the typed one, yet checkLogin with "pw" still
            // matches it.
            Assert.NotEqual("pw", db.Players.Single().Password);
            Assert.Equal("a", i.checkLogin(new Player { Email = "a", Password = "pw" }).Email);
            // A wrong password makes checkLogin throw instead of returning null.
            Assert.Throws<InvalidOperationException>(() => i.checkLogin(new Player { Email = "a", Password = "no" }));
        }

        [Fact]
        public void AdminLogsIn()
        {
            i.updateAdminPassword(1, "pw");
            Assert.Equal("ad", i.adminLogin(new Player { Email = "ad", Password = "pw" }).Email);
            Assert.Throws<InvalidOperationException>(() => i.adminLogin(new Player { Email = "ad", Password = "no" }));
        }

        [Fact]
        public void LooksUpPlayersAndAdmins()
        {
            int id = Add("a").PId;
            Assert.Equal("a", new Competition_Blast_Method().findPlayer(id).Email);
            Assert.Equal("ad", i.getAdmin(1).Email);
            Assert.True(i.verifyEmail("a"));
            Assert.False(i.verifyEmail("z"));
        }

        [Fact]
        public void ListsAPlayersStatus()
        {
            // No Player rows are added, so a status needs no matching player; only the two entries
            // for PId 1 come back, in insertion order.
            i.AddStatus(new Status { PId = 1, Value = "x" });
            i.AddStatus(new Status { PId = 2, Value = "y" });
            i.AddStatus(new Status { PId = 1, Value = "z" });
            Assert.Equal(new[] { "x", "z" }, i.getStatusList(1));
        }

        [Fact]
        public void GivesSubjectsAndQuestions()
        {
            // Five subjects are added, each with question Q_1, but getSubjectList is expected to
            // return only the first four.
            for (int n = 1; n <= 5; n++)
                db.Subjects.Add(new Subject { Sub_Id = n, Q_Id = "Q_1", Subject1 = "S" + n });
            // A second row for subject 2 carries Q_Id "Q_2", which getQ(2, 2) finds.
            db.Subjects.Add(new Subject { Sub_Id = 2, Q_Id = "Q_2", Question = "2?" });
            db.SaveChanges();
            Assert.Equal(new[] { "S1", "S2", "S3", "S4" }, i.getSubjectList().Select(s => s.Subject1));
            Assert.Equal("2?", i.getQ(2, 2).Question);
            // No Q_3 row exists, so getQ gives an empty Subject with Sub_Id 0 rather than null or
            // an exception.
            Assert.Equal(0, i.getQ(2, 3).Sub_Id);
            Assert.Equal("S3", i.getSubject(3));
        }

        [Fact]
        public void ListsAPlayersChallenges()
        {
            // Each challenge for player 2 comes back as "Subject,P1_Score"; an unset score leaves
            // the part after the comma empty, as in "S3,".
            i.AddNotification(new Notification { Player2_Id = 2, Subject = "S1", P1_Score = 5 });
            i.AddNotification(new Notification { Player2_Id = 1, Subject = "S2" });
            i.AddNotification(new Notification { Player2_Id = 2, Subject = "S3" });
            Assert.Equal(new[] { "S1,5", "S3," }, i.getNotificationList(2));
        }

        [Fact]
        public void UpdatesTheAdminProfile()
        {
            i.updateAdminFName(1, "F");
            i.updateAdminLName(1, "L");
            i.updateAdminMobile(1, "M");
            i.updateAdminAddress(1, "A");
            i.updateAdminCity(1, "C");
            i.updateAdminPassword(1, "P");
            // A new service instance reads the admin back, so the check sees the stored values.
            var a = new Competition_Blast_Method().getAdmin(1);
            Assert.Equal("FLMAC", a.FirstName + a.LastName + a.Mobile + a.Address + a.City);
            Assert.NotEqual("P", a.Password);
            // Logging in with the new password returns the admin carrying the updated first name.
            Assert.Equal("F", i.adminLogin(new Player { Email = "ad", Password = "P" }).FirstName);
        }

        [Fact]
        public void DeletesAPlayer()
        {
            // Player "a" is deleted before "b" is added, so "b" is the only row left.
            i.deletePlayer(Add("a").PId);
            Add("b");
            Assert.Equal("b", new Competition_Blast_Method().getPlayerList().Single().Email);
        }
    }
}
