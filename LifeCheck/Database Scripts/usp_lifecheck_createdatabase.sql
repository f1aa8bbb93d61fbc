-- Installed in master by DatabaseDataAccess.CreateDatabase: creates the named database with its
-- data file in @strPath (the server's default folder when @strPath is empty).
-- CREATE DATABASE takes no variable for its name, so the statement is built here, from the quoted name only.
CREATE PROCEDURE [dbo].[usp_lifecheck_createdatabase]
	@strPath nvarchar(512),
	@strName nvarchar(128)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @statement nvarchar(max);
	IF QUOTENAME(@strName) IS NULL
		RETURN 1;
	IF DB_ID(@strName) IS NOT NULL
		RETURN 1;
	IF @strPath IS NULL OR @strPath = N''
		SET @statement = N'CREATE DATABASE ' + QUOTENAME(@strName) + N';';
	ELSE
		SET @statement = N'CREATE DATABASE ' + QUOTENAME(@strName) + N' ON PRIMARY (NAME = ' + QUOTENAME(@strName) +
			N', FILENAME = ' + QUOTENAME(@strPath + @strName + N'.mdf', '''') + N') LOG ON (NAME = ' + QUOTENAME(@strName + N'_log') +
			N', FILENAME = ' + QUOTENAME(@strPath + @strName + N'_log.ldf', '''') + N');';
	EXEC sys.sp_executesql @statement;
	RETURN 0;
END
GO
