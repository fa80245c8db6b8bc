/*
 * Builds a fresh SQLite database and seeds it with one admin and four subjects. It then drives
 * Competition_Blast_Method through its interface: it registers two players, logs one in, posts a
 * status and a challenge, and prints what each lookup returns.
 */
namespace Competition_Blasts_Project.Example
{
    using System;
    using System.Linq;
    using Competition_Blasts_Project.Models;

    class Program
    {
        static void Main()
        {
            // Deleting the file first gives an empty database on each run, so the admin gets id 1
            // and bob gets id 2, the fixed ids used below.
            System.IO.File.Delete("Competition_DB.sqlite");
            var db = new Competition_DBEntities6();
            db.Database.CreateIfNotExists();
            db.Admins.Add(new Admin { FirstName = "Ada", Email = "ada" });
            // Each subject gets question id "Q_1", which is the row getQ(3, 1) reads at the end.
            for (int s = 1; s <= 4; s++)
                db.Subjects.Add(new Subject { Sub_Id = s, Q_Id = "Q_1", Subject1 = "Sub" + s, Question = "Q1 of Sub" + s });
            db.SaveChanges();

            Interface_Competition_Blast i = new Competition_Blast_Method();
            // The password is set through the service rather than in the seed row; the tests show
            // that the stored value then differs from the plain text that adminLogin accepts.
            i.updateAdminPassword(1, "pw");
            foreach (var name in new[] { "ann", "bob" })
                i.addPlayer(new Player { FirstName = name, LastName = "Li", Mobile = "1", Address = "Road 2", City = "Lahore", Email = name, Password = "pw" });
            // checkLogin returns the stored player, which carries the generated PId used for the
            // status and the challenge.
            var ann = i.checkLogin(new Player { Email = "ann", Password = "pw" });
            i.AddStatus(new Status { PId = ann.PId, Value = "Ready" });
            // Player2_Id 2 is bob, so this challenge is listed by getNotificationList(2).
            i.AddNotification(new Notification { Player1_Id = ann.PId, Player2_Id = 2, Subject = i.getSubject(2), P1_Score = 7 });
            Console.WriteLine(string.Join("\n",
                "players: " + string.Join(", ", i.getPlayerList().Select(p => p.Email)),
                "logged in: " + ann.FirstName + ", admin " + i.adminLogin(new Player { Email = "ada", Password = "pw" }).FirstName,
                "status of ann: " + string.Join(", ", i.getStatusList(ann.PId)),
                "challenges of bob: " + string.Join(", ", i.getNotificationList(2)),
                "subjects: " + string.Join(", ", i.getSubjectList().Select(s => s.Subject1)),
                "a question: " + i.getQ(3, 1).Question));
        }
    }
}
