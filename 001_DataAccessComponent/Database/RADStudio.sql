-- RAD Studio database for MariaDB, the SQL Server stand-in: tables and the stored procedures that the
-- stored-procedure classes and writers name. Every result lists its columns in the order its Reader
-- reads them. Insert procedures return the new identity; update and delete report rows affected.
-- Parameters take the column's name, so statements qualify columns with their table.

DROP TABLE IF EXISTS Login;
CREATE TABLE Login (
  LoginID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Email VARCHAR(255) NULL,
  FirstName VARCHAR(100) NULL,
  IsActive TINYINT(1) NOT NULL DEFAULT 0,
  IsAdmin TINYINT(1) NOT NULL DEFAULT 0,
  LastControl INT NOT NULL DEFAULT 0,
  LastName VARCHAR(100) NULL,
  LastProjectID INT NOT NULL DEFAULT 0,
  LastTaskID INT NOT NULL DEFAULT 0,
  LoginName VARCHAR(50) NOT NULL,
  NickName VARCHAR(100) NULL,
  Password VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL
);

DROP TABLE IF EXISTS Milestone;
CREATE TABLE Milestone (
  MilestoneID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateByID INT NOT NULL DEFAULT 0,
  CreatedDate DATETIME NULL,
  ModifiedByID INT NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NULL,
  Name VARCHAR(255) NULL,
  PercentComplete INT NOT NULL DEFAULT 0,
  ProjectID INT NOT NULL DEFAULT 0,
  TaskID INT NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS Project;
CREATE TABLE Project (
  ProjectID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AdminUserID INT NOT NULL DEFAULT 0,
  ProjectName VARCHAR(255) NULL
);

DROP TABLE IF EXISTS Task;
CREATE TABLE Task (
  TaskID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AssignedToID INT NOT NULL DEFAULT 0,
  CreatedByID INT NOT NULL DEFAULT 0,
  CreatedDate DATETIME NULL,
  Duedate DATETIME NULL,
  IsAccepted TINYINT(1) NOT NULL DEFAULT 0,
  IsComplete TINYINT(1) NOT NULL DEFAULT 0,
  IsMilestone TINYINT(1) NOT NULL DEFAULT 0,
  IsRead TINYINT(1) NOT NULL DEFAULT 0,
  MilestonePercent INT NOT NULL DEFAULT 0,
  ModifiedByID INT NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NULL,
  Notes TEXT NULL,
  ParentTaskID INT NOT NULL DEFAULT 0,
  Priority INT NOT NULL DEFAULT 0,
  ProjectID INT NOT NULL DEFAULT 0,
  `Rank` INT NOT NULL DEFAULT 0,
  TaskText TEXT NULL,
  TaskType INT NOT NULL DEFAULT 0,
  TransferToID INT NOT NULL DEFAULT 0
);

-- The first log-in: an active administrator (see README).
INSERT INTO Login (LoginName, Password, FirstName, IsActive, IsAdmin) VALUES ('admin', 'admin', 'Administrator', 1, 1);

DELIMITER //

-- Login

DROP PROCEDURE IF EXISTS Login_Delete //
CREATE PROCEDURE Login_Delete(IN LoginID INT)
BEGIN
  DELETE FROM Login WHERE Login.LoginID = LoginID;
END //

DROP PROCEDURE IF EXISTS Login_FetchAll //
CREATE PROCEDURE Login_FetchAll()
BEGIN
  SELECT Email, FirstName, IsActive, IsAdmin, LastControl, LastName, LastProjectID, LastTaskID, LoginID, LoginName, NickName, Password, Phone
  FROM Login ORDER BY LoginName;
END //

DROP PROCEDURE IF EXISTS Login_Find //
CREATE PROCEDURE Login_Find(IN LoginID INT)
BEGIN
  SELECT l.Email, l.FirstName, l.IsActive, l.IsAdmin, l.LastControl, l.LastName, l.LastProjectID, l.LastTaskID, l.LoginID, l.LoginName, l.NickName, l.Password, l.Phone
  FROM Login l WHERE l.LoginID = LoginID;
END //

DROP PROCEDURE IF EXISTS Login_FindByLoginName //
CREATE PROCEDURE Login_FindByLoginName(IN LoginName VARCHAR(50))
BEGIN
  SELECT l.Email, l.FirstName, l.IsActive, l.IsAdmin, l.LastControl, l.LastName, l.LastProjectID, l.LastTaskID, l.LoginID, l.LoginName, l.NickName, l.Password, l.Phone
  FROM Login l WHERE l.LoginName = LoginName;
END //

DROP PROCEDURE IF EXISTS Login_Insert //
CREATE PROCEDURE Login_Insert(IN Email VARCHAR(255), IN FirstName VARCHAR(100), IN IsActive TINYINT(1), IN IsAdmin TINYINT(1), IN LastControl INT, IN LastName VARCHAR(100), IN LastProjectID INT, IN LastTaskID INT, IN LoginName VARCHAR(50), IN NickName VARCHAR(100), IN Password VARCHAR(100), IN Phone VARCHAR(50))
BEGIN
  INSERT INTO Login (Email, FirstName, IsActive, IsAdmin, LastControl, LastName, LastProjectID, LastTaskID, LoginName, NickName, Password, Phone)
  VALUES (Email, FirstName, IsActive, IsAdmin, LastControl, LastName, LastProjectID, LastTaskID, LoginName, NickName, Password, Phone);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Login_Update //
CREATE PROCEDURE Login_Update(IN Email VARCHAR(255), IN FirstName VARCHAR(100), IN IsActive TINYINT(1), IN IsAdmin TINYINT(1), IN LastControl INT, IN LastName VARCHAR(100), IN LastProjectID INT, IN LastTaskID INT, IN LoginName VARCHAR(50), IN NickName VARCHAR(100), IN Password VARCHAR(100), IN Phone VARCHAR(50), IN LoginID INT)
BEGIN
  UPDATE Login l SET l.Email = Email, l.FirstName = FirstName, l.IsActive = IsActive, l.IsAdmin = IsAdmin, l.LastControl = LastControl, l.LastName = LastName,
    l.LastProjectID = LastProjectID, l.LastTaskID = LastTaskID, l.LoginName = LoginName, l.NickName = NickName, l.Password = Password, l.Phone = Phone
  WHERE l.LoginID = LoginID;
END //

-- Milestone

DROP PROCEDURE IF EXISTS Milestone_Delete //
CREATE PROCEDURE Milestone_Delete(IN MilestoneID INT)
BEGIN
  DELETE FROM Milestone WHERE Milestone.MilestoneID = MilestoneID;
END //

DROP PROCEDURE IF EXISTS Milestone_FetchAll //
CREATE PROCEDURE Milestone_FetchAll()
BEGIN
  SELECT CreateByID, CreatedDate, MilestoneID, ModifiedByID, ModifiedDate, Name, PercentComplete, ProjectID, TaskID
  FROM Milestone ORDER BY MilestoneID;
END //

DROP PROCEDURE IF EXISTS Milestone_Find //
CREATE PROCEDURE Milestone_Find(IN MilestoneID INT)
BEGIN
  SELECT m.CreateByID, m.CreatedDate, m.MilestoneID, m.ModifiedByID, m.ModifiedDate, m.Name, m.PercentComplete, m.ProjectID, m.TaskID
  FROM Milestone m WHERE m.MilestoneID = MilestoneID;
END //

DROP PROCEDURE IF EXISTS Milestone_Insert //
CREATE PROCEDURE Milestone_Insert(IN CreateByID INT, IN CreatedDate DATETIME, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Name VARCHAR(255), IN PercentComplete INT, IN ProjectID INT, IN TaskID INT)
BEGIN
  INSERT INTO Milestone (CreateByID, CreatedDate, ModifiedByID, ModifiedDate, Name, PercentComplete, ProjectID, TaskID)
  VALUES (CreateByID, CreatedDate, ModifiedByID, ModifiedDate, Name, PercentComplete, ProjectID, TaskID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Milestone_Update //
CREATE PROCEDURE Milestone_Update(IN CreateByID INT, IN CreatedDate DATETIME, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Name VARCHAR(255), IN PercentComplete INT, IN ProjectID INT, IN TaskID INT, IN MilestoneID INT)
BEGIN
  UPDATE Milestone m SET m.CreateByID = CreateByID, m.CreatedDate = CreatedDate, m.ModifiedByID = ModifiedByID, m.ModifiedDate = ModifiedDate,
    m.Name = Name, m.PercentComplete = PercentComplete, m.ProjectID = ProjectID, m.TaskID = TaskID
  WHERE m.MilestoneID = MilestoneID;
END //

-- Project

DROP PROCEDURE IF EXISTS Project_Delete //
CREATE PROCEDURE Project_Delete(IN ProjectID INT)
BEGIN
  DELETE FROM Project WHERE Project.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS Project_FetchAll //
CREATE PROCEDURE Project_FetchAll()
BEGIN
  SELECT AdminUserID, ProjectID, ProjectName FROM Project ORDER BY ProjectName;
END //

DROP PROCEDURE IF EXISTS Project_Find //
CREATE PROCEDURE Project_Find(IN ProjectID INT)
BEGIN
  SELECT p.AdminUserID, p.ProjectID, p.ProjectName FROM Project p WHERE p.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS Project_Insert //
CREATE PROCEDURE Project_Insert(IN AdminUserID INT, IN ProjectName VARCHAR(255))
BEGIN
  INSERT INTO Project (AdminUserID, ProjectName) VALUES (AdminUserID, ProjectName);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Project_Update //
CREATE PROCEDURE Project_Update(IN AdminUserID INT, IN ProjectName VARCHAR(255), IN ProjectID INT)
BEGIN
  UPDATE Project p SET p.AdminUserID = AdminUserID, p.ProjectName = ProjectName WHERE p.ProjectID = ProjectID;
END //

-- Task: lists run by priority, highest first, then by rank

DROP PROCEDURE IF EXISTS Task_Delete //
CREATE PROCEDURE Task_Delete(IN TaskID INT)
BEGIN
  DELETE FROM Task WHERE Task.TaskID = TaskID;
END //

DROP PROCEDURE IF EXISTS Task_FetchAll //
CREATE PROCEDURE Task_FetchAll()
BEGIN
  SELECT AssignedToID, CreatedByID, CreatedDate, Duedate, IsAccepted, IsComplete, IsMilestone, IsRead, MilestonePercent, ModifiedByID, ModifiedDate,
    Notes, ParentTaskID, Priority, ProjectID, `Rank`, TaskID, TaskText, TaskType, TransferToID
  FROM Task ORDER BY Priority DESC, `Rank`;
END //

DROP PROCEDURE IF EXISTS Task_FetchAllForProject //
CREATE PROCEDURE Task_FetchAllForProject(IN ProjectID INT, IN AssignedToID INT)
BEGIN
  SELECT t.AssignedToID, t.CreatedByID, t.CreatedDate, t.Duedate, t.IsAccepted, t.IsComplete, t.IsMilestone, t.IsRead, t.MilestonePercent, t.ModifiedByID, t.ModifiedDate,
    t.Notes, t.ParentTaskID, t.Priority, t.ProjectID, t.`Rank`, t.TaskID, t.TaskText, t.TaskType, t.TransferToID
  FROM Task t WHERE t.ProjectID = ProjectID AND t.AssignedToID = AssignedToID ORDER BY t.Priority DESC, t.`Rank`;
END //

DROP PROCEDURE IF EXISTS Task_Find //
CREATE PROCEDURE Task_Find(IN TaskID INT)
BEGIN
  SELECT t.AssignedToID, t.CreatedByID, t.CreatedDate, t.Duedate, t.IsAccepted, t.IsComplete, t.IsMilestone, t.IsRead, t.MilestonePercent, t.ModifiedByID, t.ModifiedDate,
    t.Notes, t.ParentTaskID, t.Priority, t.ProjectID, t.`Rank`, t.TaskID, t.TaskText, t.TaskType, t.TransferToID
  FROM Task t WHERE t.TaskID = TaskID;
END //

DROP PROCEDURE IF EXISTS Task_Insert //
CREATE PROCEDURE Task_Insert(IN AssignedToID INT, IN CreatedByID INT, IN CreatedDate DATETIME, IN Duedate DATETIME, IN IsAccepted TINYINT(1), IN IsComplete TINYINT(1), IN IsMilestone TINYINT(1), IN IsRead TINYINT(1), IN MilestonePercent INT, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Notes TEXT, IN ParentTaskID INT, IN Priority INT, IN ProjectID INT, IN `Rank` INT, IN TaskText TEXT, IN TaskType INT, IN TransferToID INT)
BEGIN
  INSERT INTO Task (AssignedToID, CreatedByID, CreatedDate, Duedate, IsAccepted, IsComplete, IsMilestone, IsRead, MilestonePercent, ModifiedByID, ModifiedDate, Notes, ParentTaskID, Priority, ProjectID, `Rank`, TaskText, TaskType, TransferToID)
  VALUES (AssignedToID, CreatedByID, CreatedDate, Duedate, IsAccepted, IsComplete, IsMilestone, IsRead, MilestonePercent, ModifiedByID, ModifiedDate, Notes, ParentTaskID, Priority, ProjectID, `Rank`, TaskText, TaskType, TransferToID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Task_Update //
CREATE PROCEDURE Task_Update(IN AssignedToID INT, IN CreatedByID INT, IN CreatedDate DATETIME, IN Duedate DATETIME, IN IsAccepted TINYINT(1), IN IsComplete TINYINT(1), IN IsMilestone TINYINT(1), IN IsRead TINYINT(1), IN MilestonePercent INT, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Notes TEXT, IN ParentTaskID INT, IN Priority INT, IN ProjectID INT, IN `Rank` INT, IN TaskText TEXT, IN TaskType INT, IN TransferToID INT, IN TaskID INT)
BEGIN
  UPDATE Task t SET t.AssignedToID = AssignedToID, t.CreatedByID = CreatedByID, t.CreatedDate = CreatedDate, t.Duedate = Duedate, t.IsAccepted = IsAccepted,
    t.IsComplete = IsComplete, t.IsMilestone = IsMilestone, t.IsRead = IsRead, t.MilestonePercent = MilestonePercent, t.ModifiedByID = ModifiedByID,
    t.ModifiedDate = ModifiedDate, t.Notes = Notes, t.ParentTaskID = ParentTaskID, t.Priority = Priority, t.ProjectID = ProjectID, t.`Rank` = `Rank`,
    t.TaskText = TaskText, t.TaskType = TaskType, t.TransferToID = TransferToID
  WHERE t.TaskID = TaskID;
END //

DELIMITER ;
