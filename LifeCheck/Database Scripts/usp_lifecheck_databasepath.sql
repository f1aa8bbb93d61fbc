-- Installed in master by DatabaseDataAccess.CreateDatabase: the folder that new database files go to.
CREATE PROCEDURE [dbo].[usp_lifecheck_databasepath]
	@strPath nvarchar(512) OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	SET @strPath = CAST(SERVERPROPERTY('InstanceDefaultDataPath') AS nvarchar(512));
	IF @strPath IS NULL
		SET @strPath = N'';
	RETURN 0;
END
GO
