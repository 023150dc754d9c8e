/*
 * Keeps one user record in a local SQLite file and exposes each of its columns as a static
 * property. CreateOrOpenDatabase must run first: it opens the connection, creates the User table
 * if absent, and inserts a default row if the table is empty. Every getter loads all rows and
 * reads the first. Every setter reloads that row, changes one column and writes the whole row back
 * with InsertOrReplace, so the file, not the static copy, holds the current values. DeleteAllData
 * drops the table and reopens the default file, which leaves a fresh default row.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SharedProject
{
    static class UserHolder
    {
        /// <summary>
        /// Scratch copy holding either the default row built by CreateUserTable or the row a setter
        /// last loaded. No getter reads it.
        /// </summary>
        private static User user;
        /// <summary>
        /// Connection shared by all members. It is null until CreateOrOpenDatabase succeeds, so any
        /// property used before then throws NullReferenceException.
        /// </summary>
        static SQLiteConnection db = null;
        /// <summary>
        /// DeleteAllData reopens this file name, whatever name the first CreateOrOpenDatabase call
        /// used.
        /// </summary>
        public static readonly string DefaultDbName = "MyWelraVan.db3";
        /// <summary>
        /// The Environment Personal special folder, resolved once when the class is first used.
        /// </summary>
        public static readonly string DefaultDbPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

        /// <summary>
        /// Makes sure the table exists and holds at least one row. It runs after every open.
        /// </summary>
        static void CreateUserTable()
        {
            // A SQLiteException from table creation is swallowed. sqlite-net creates the table
            // only when it is absent, and adds columns for any properties the stored table lacks.
            try
            {
                //طراحی جدول در صورت وجود نداشتن
                db.CreateTable<User>();
            }
            catch (SQLiteException) { }

            // Lazy query, evaluated only by Any below.
            TableQuery<User> users = db.Table<User>();   
            // Default values are mostly "", but Firstname is "Name", Category is "Category",
            // RemainedDays is "0" and Avatarimg is null. Adsltypestatus is never set and stays
            // null. For example, on a fresh file FirstName returns "Name".
            user = new User();
            user.UserId = "";
            user.Username = "";
            user.Firstname = "Name";
            user.Lastname = "";
            user.Email = "";
            user.Accesstoken = "";
            user.Mobile ="";
            user.PostalCode = "";
            user.Tell = "";
            user.NationalId = "";
            user.Address = "";
            user.Category = "Category";
            user.Description = "";
            user.Avatarimg = null;
            user.FullName = "";
            user.State = "";
            user.City = "";
            user.ProdGoodTitle = "" ;
            user.Statususer = "";
            user.StatusService = "";
            user.ExpireDate = "";
            user.ExpireDateShamsi = "";
            user.OnlineuserIp = "";
            user.RemainedDays = "0";
            user.ProdGoodId = "";
            user.Canrenewcurrentservice = "";
            user.BandWid = "";
            user.DateEnd = "";
            user.Amount = "";
            user.Chargeduration = "";
            user.Price = "";
            user.Adsltype = "";
            user.AsdlId = "";
            user.PannelId = "";
            user.PAP = "";
            user.CurrentServiceTraffic = "";
            user.StartDate = "";
            user.RenewDate = "";
            user.HasGigBox = "";
            // Inserts only into an empty table, so reopening an existing file leaves its stored
            // row untouched.
            if (!users.Any())
            {
                db.InsertOrReplace(user);
            }

        }


        /// <summary>
        /// ایجاد یا باز کردن دیتابیس موجود
        /// </summary>
        /// <param name="dbPath">رشته مسیر دیتابیس</param>
        /// <param name="dbName">نام دیتابیس</param>
        public static void CreateOrOpenDatabase(string dbPath, string dbName)
        {
            try
            {
                // For example, DefaultDbPath and DefaultDbName give the file MyWelraVan.db3 inside
                // the Personal folder.
                var path = Path.Combine(dbPath, dbName);
                // The second argument is sqlite-net's storeDateTimeAsTicks flag. User has no
                // DateTime columns, so it has no effect on this table.
                db = new SQLiteConnection(path, true);

            }
            catch (SQLiteException) { }
            CreateUserTable();

        }

        /// <summary>
        /// دریافت کلیه کاربران موجود در دیتابیس
        /// </summary>
        /// <returns>لیست کاربران</returns>
        public static List<User> GetAllData()
        {
            // Reads every row on each call. The properties rely on index 0, so an empty table
            // makes them throw ArgumentOutOfRangeException.
            TableQuery<User> users = db.Table<User>();
            return users.ToList();
        }




        /// <summary>
        /// Each get runs a full table query, so reading several properties costs one query apiece.
        /// </summary>
        public static string UserId
        {
            get
            {
                // Throws if the table has no rows, for example while DeleteAllData sits between
                // the drop and the reopen.
                return GetAllData()[0].UserId;
            }
            set
            {
                // Reloads the stored row instead of using the static copy, then overwrites it by
                // its key, so other columns keep their stored values. For example, setting
                // UserName to "u1" leaves FirstName as it was. Every setter below follows this
                // same pattern.
                user = GetAllData()[0];
                user.UserId = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Backed by the Firstname column, which defaults to "Name" rather than empty.
        /// </summary>
        public static string FirstName
        {
            get
            {
                return GetAllData()[0].Firstname;
            }
            set
            {
                user = GetAllData()[0];
                user.Firstname = value;
                db.InsertOrReplace(user);
            }
        }

        public static string LastName
        {
            get
            {
                return GetAllData()[0].Lastname;
            }
            set
            {
                user = GetAllData()[0];
                user.Lastname = value;
                db.InsertOrReplace(user);
            }
        }


        /// <summary>
        /// Read by API_UserGigbox as the second value of the GigBoxList path.
        /// </summary>
        public static string UserName
        {
            get
            {
                return GetAllData()[0].Username;
            }
            set
            {
                user = GetAllData()[0];
                user.Username = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Mobile
        {
            get
            {
                return GetAllData()[0].Mobile;
            }
            set
            {
                user = GetAllData()[0];
                user.Mobile = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Email
        {
            get
            {
                return GetAllData()[0].Email;
            }
            set
            {
                user = GetAllData()[0];
                user.Email = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Maps to the NationalId column, despite the different casing of the property name.
        /// </summary>
        public static string Nationalid
        {
            get
            {
                return GetAllData()[0].NationalId;
            }
            set
            {
                user = GetAllData()[0];
                user.NationalId = value;
                db.InsertOrReplace(user);
            }
        }


        /// <summary>
        /// Maps to the Accesstoken column. API_UserGigbox sends it as the token field of its
        /// proxied call.
        /// </summary>
        public static string AccessToken
        {
            get
            {
                return GetAllData()[0].Accesstoken;
            }
            set
            {
                user = GetAllData()[0];
                user.Accesstoken = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Tell
        {
            get
            {
                return GetAllData()[0].Tell;
            }
            set
            {
                user = GetAllData()[0];
                user.Tell = value;
                db.InsertOrReplace(user);
            }
        }

        public static string PostalCode
        {
            get
            {
                return GetAllData()[0].PostalCode;
            }
            set
            {
                user = GetAllData()[0];
                user.PostalCode = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Address
        {
            get
            {
                return GetAllData()[0].Address;
            }
            set
            {
                user = GetAllData()[0];
                user.Address = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Defaults to "Category" rather than empty.
        /// </summary>
        public static string Category
        {
            get
            {
                return GetAllData()[0].Category;
            }
            set
            {
                user = GetAllData()[0];
                user.Category = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Description
        {
            get
            {
                return GetAllData()[0].Description;
            }
            set
            {
                user = GetAllData()[0];
                user.Description = value;
                db.InsertOrReplace(user);
            }
        }

        public static string FullName
        {
            get
            {
                return GetAllData()[0].FullName;
            }
            set
            {
                user = GetAllData()[0];
                user.FullName = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// The only byte[] property, and null until an image is set.
        /// </summary>
        public static byte[] AvatarImg
        {
            get
            {
                return GetAllData()[0].Avatarimg;
            }
            set
            {
                user = GetAllData()[0];
                user.Avatarimg = value;
                db.InsertOrReplace(user);
            }
        }

        public static string State
        {
            get
            {
                return GetAllData()[0].State;
            }
            set
            {
                user = GetAllData()[0];
                user.State = value;
                db.InsertOrReplace(user);
            }
        }

        public static string City
        {
            get
            {
                return GetAllData()[0].City;
            }
            set
            {
                user = GetAllData()[0];
                user.City = value;
                db.InsertOrReplace(user);
            }
        }

        public static string StatusService
        {
            get
            {
                return GetAllData()[0].StatusService;
            }
            set
            {
                user = GetAllData()[0];
                user.StatusService = value;
                db.InsertOrReplace(user);
            }
        }

        public static string ProdGoodTitle
        {
            get
            {
                return GetAllData()[0].ProdGoodTitle;
            }
            set
            {
                user = GetAllData()[0];
                user.ProdGoodTitle = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Statususer
        {
            get
            {
                return GetAllData()[0].Statususer;
            }
            set
            {
                user = GetAllData()[0];
                user.Statususer = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// The one column CreateUserTable leaves null, so a fresh row returns null here rather than
        /// "".
        /// </summary>
        public static string Adsltypestatus
        {
            get
            {
                return GetAllData()[0].Adsltypestatus;
            }
            set
            {
                user = GetAllData()[0];
                user.Adsltypestatus = value;
                db.InsertOrReplace(user);
            }
        }

        public static string ExpireDate
        {
            get
            {
                return GetAllData()[0].ExpireDate;
            }
            set
            {
                user = GetAllData()[0];
                user.ExpireDate = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// A separate column from ExpireDate. The two are set independently, and nothing here keeps
        /// them in agreement.
        /// </summary>
        public static string ExpireDateShamsi
        {
            get
            {
                return GetAllData()[0].ExpireDateShamsi;
            }
            set
            {
                user = GetAllData()[0];
                user.ExpireDateShamsi = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Text column; no address format is checked.
        /// </summary>
        public static string OnlineuserIp
        {
            get
            {
                return GetAllData()[0].OnlineuserIp;
            }
            set
            {
                user = GetAllData()[0];
                user.OnlineuserIp = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Stored as text, and the default row holds "0".
        /// </summary>
        public static string RemainedDays
        {
            get
            {
                return GetAllData()[0].RemainedDays;
            }
            set
            {
                user = GetAllData()[0];
                user.RemainedDays = value;
                db.InsertOrReplace(user);
            }
        }

        public static string ProdGoodId
        {
            get
            {
                return GetAllData()[0].ProdGoodId;
            }
            set
            {
                user = GetAllData()[0];
                user.ProdGoodId = value;
                db.InsertOrReplace(user);
            }
        }

        public static string Canrenewcurrentservice
        {
            get
            {
                return GetAllData()[0].Canrenewcurrentservice;
            }
            set
            {
                user = GetAllData()[0];
                user.Canrenewcurrentservice = value;
                db.InsertOrReplace(user);
            }
        }

        public static string BandWid
        {
            get
            {
                return GetAllData()[0].BandWid;
            }
            set
            {
                user = GetAllData()[0];
                user.BandWid = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Another separate column from ExpireDate; neither is parsed as a date here.
        /// </summary>
        public static string DateEnd
        {
            get
            {
                return GetAllData()[0].DateEnd;
            }
            set
            {
                user = GetAllData()[0];
                user.DateEnd = value;
                db.InsertOrReplace(user);
            }
        }


        /// <summary>
        /// Maps to the Amount column, not a column named after this property.
        /// </summary>
        public static string AmountTraffic
        {
            get
            {
                return GetAllData()[0].Amount;
            }
            set
            {
                user = GetAllData()[0];
                user.Amount = value;
                db.InsertOrReplace(user);
            }
        }


        /// <summary>
        /// Maps to the Chargeduration column.
        /// </summary>
        public static string ChargeDuration
        {
            get
            {
                return GetAllData()[0].Chargeduration;
            }
            set
            {
                user = GetAllData()[0];
                user.Chargeduration = value;
                db.InsertOrReplace(user);
            }
        }


        public static string Price
        {
            get
            {
                return GetAllData()[0].Price;
            }
            set
            {
                user = GetAllData()[0];
                user.Price = value;
                db.InsertOrReplace(user);
            }
        }

        public static string AdslType
        {
            get
            {
                return GetAllData()[0].Adsltype;
            }
            set
            {
                user = GetAllData()[0];
                user.Adsltype = value;
                db.InsertOrReplace(user);
            }
        }


        /// <summary>
        /// Maps to the AsdlId column, whose letters differ from the property name.
        /// </summary>
        public static string AdslId
        {
            get
            {
                return GetAllData()[0].AsdlId;
            }
            set
            {
                user = GetAllData()[0];
                user.AsdlId = value;
                db.InsertOrReplace(user);
            }
        }

        public static string PannelId
        {
            get
            {
                return GetAllData()[0].PannelId;
            }
            set
            {
                user = GetAllData()[0];
                user.PannelId = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Read by API_UserGigbox as the first value of the GigBoxList path.
        /// </summary>
        public static string PAP
        {
            get
            {
                return GetAllData()[0].PAP;
            }
            set
            {
                user = GetAllData()[0];
                user.PAP = value;
                db.InsertOrReplace(user);
            }
        }

        public static string CurrentServiceTraffic
        {
            get
            {
                return GetAllData()[0].CurrentServiceTraffic;
            }
            set
            {
                user = GetAllData()[0];
                user.CurrentServiceTraffic = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// StartDate and RenewDate default to "" and are kept as text.
        /// </summary>
        public static string StartDate
        {
            get
            {
                return GetAllData()[0].StartDate;
            }
            set
            {
                user = GetAllData()[0];
                user.StartDate = value;
                db.InsertOrReplace(user);
            }
        }

        public static string RenewDate
        {
            get
            {
                return GetAllData()[0].RenewDate;
            }
            set
            {
                user = GetAllData()[0];
                user.RenewDate = value;
                db.InsertOrReplace(user);
            }
        }

        /// <summary>
        /// Stored as text with "" as its default, not as a bool.
        /// </summary>
        public static string HasGigBox
        {
            get
            {
                return GetAllData()[0].HasGigBox;
            }
            set
            {
                user = GetAllData()[0];
                user.HasGigBox = value;
                db.InsertOrReplace(user);
            }
        }
   
        /// <summary>
        /// حذف کلیه اطلاعات جدول کاربران
        /// </summary>
        public static void DeleteAllData()
        {
            // Dropping the table removes the row entirely, so the reopen below recreates the table
            // and inserts a new default row.
            db.DropTable<User>();
            db.Close();
            // Reopens at DefaultDbPath and DefaultDbName even if a different path was opened
            // before.
            CreateOrOpenDatabase(DefaultDbPath, DefaultDbName);
        }


        /// <summary>
        /// بستن اتصال به دیتابیس
        /// </summary>
        public static void CloseDatabase()
        {
            // db is not cleared, so it still refers to the closed connection. Call
            // CreateOrOpenDatabase again before using any property.
            db.Close();
        }
    }
}
