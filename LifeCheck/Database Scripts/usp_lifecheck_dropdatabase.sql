-- Installed in master by DatabaseDataAccess.CreateDatabase: drops the named database if it exists.
-- DROP DATABASE takes no variable for its name, so the statement is built here, from the quoted name only.
CREATE PROCEDURE [dbo].[usp_lifecheck_dropdatabase]
	@strName nvarchar(128)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @statement nvarchar(max);
	IF QUOTENAME(@strName) IS NULL
		RETURN 1;
	IF DB_ID(@strName) IS NOT NULL
	BEGIN
		SET @statement = N'ALTER DATABASE ' + QUOTENAME(@strName) + N' SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE ' + QUOTENAME(@strName) + N';';
		EXEC sys.sp_executesql @statement;
	END
	RETURN 0;
END
GO
