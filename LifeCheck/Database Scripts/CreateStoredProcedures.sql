-- LifeCheck stored procedures (schema version 5.74).
-- Each CREATE PROCEDURE stands alone in its batch; batches are split on GO lines.
-- Procedures called through DbStoredProcedure.ExecSProc get their inputs by position and must RETURN 0.
CREATE PROCEDURE [dbo].[usp_allocationeventsession_delete]
	@id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [iallocationeventsession] WHERE [iallocationeventsession_id] = @id;
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_allocationitem_delete]
	@id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [ieventallocationcomponent]
		WHERE [iallocationitem_id] = @id
		OR [iallocationitem_id] IN (SELECT [iallocationitem_id] FROM [iallocationitem] WHERE [iallocationitem_parent_id] = @id);
	DELETE FROM [iallocationitem] WHERE [iallocationitem_parent_id] = @id;
	DELETE FROM [iallocationitem] WHERE [iallocationitem_id] = @id;
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_attachment_count]
	@type int,
	@parentID int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT
		(SELECT COUNT(*) FROM [idocument] WHERE [idocument_type] = @type AND [idocument_parent_id] = @parentID
			AND NOT ([idocument_filename] LIKE '%.jpg' OR [idocument_filename] LIKE '%.jpeg' OR [idocument_filename] LIKE '%.png'
				OR [idocument_filename] LIKE '%.bmp' OR [idocument_filename] LIKE '%.gif')) AS [DocumentCount],
		(SELECT COUNT(*) FROM [idocument] WHERE [idocument_type] = @type AND [idocument_parent_id] = @parentID
			AND ([idocument_filename] LIKE '%.jpg' OR [idocument_filename] LIKE '%.jpeg' OR [idocument_filename] LIKE '%.png'
				OR [idocument_filename] LIKE '%.bmp' OR [idocument_filename] LIKE '%.gif')) AS [ImageCount];
END
GO

CREATE PROCEDURE [dbo].[usp_calibration_removefrompart]
	@calibrationID int,
	@partID int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [icalibrationvalue]
		WHERE [icalibration_id] = @calibrationID
		AND [icomponent_id] IN (SELECT [icomponent_id] FROM [icomponent] WHERE [ipart_id] = @partID);
	DELETE FROM [partcalibration] WHERE [ipart_id] = @partID AND [icalibration_id] = @calibrationID;
END
GO

-- Adds a session's distance to the latest calibration value of every component on the chassis.
CREATE PROCEDURE [dbo].[usp_calibrationvalue_add_session]
	@chassisid int,
	@distance real,
	@weightingfactorid int = NULL,
	@weightingfactorvalue real,
	@sessionDate datetime
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @factor real;
	SET @factor = @weightingfactorvalue;
	IF @weightingfactorid IS NULL OR @factor IS NULL OR @factor = 0
		SET @factor = 1;

	UPDATE [icalibrationvalue]
		SET [icalibrationvalue_distance] = ISNULL([icalibrationvalue_distance], 0) + @distance,
			[icalibrationvalue_factored_distance] = ISNULL([icalibrationvalue_factored_distance], 0) + (@distance * @factor)
		WHERE [icalibrationvalue_date] <= @sessionDate
		AND [icomponent_id] IN (SELECT [icomponent_id] FROM [icomponent] WHERE [ilocation_id] = @chassisid AND [icomponent_deleted] IS NULL)
		AND [icalibrationvalue_id] = (SELECT MAX(CV.[icalibrationvalue_id]) FROM [icalibrationvalue] CV
			WHERE CV.[icomponent_id] = [icalibrationvalue].[icomponent_id]
			AND CV.[icalibration_id] = [icalibrationvalue].[icalibration_id]
			AND CV.[icalibrationvalue_date] <= @sessionDate);
END
GO

CREATE PROCEDURE [dbo].[usp_chassis_add]
	@cName varchar(255),
	@department_id int,
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [ilocation] ([idepartment_id], [ilocation_name], [ilocation_parent_id], [ilocation_ischassis], [ilocation_options])
		VALUES (@department_id, @cName, 0, 1, 0);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

-- A session's distance changed: the components and checks that ran in it follow by the difference.
CREATE PROCEDURE [dbo].[usp_chassishistory_updatedistance]
	@chassisHistoryID int,
	@newDistance real
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @oldDistance real;
	DECLARE @delta real;
	SELECT @oldDistance = ISNULL([ichassishistory_distance], 0) FROM [ichassishistory] WHERE [ichassishistory_id] = @chassisHistoryID;
	IF @oldDistance IS NULL
		RETURN 0;
	SET @delta = @newDistance - @oldDistance;

	UPDATE [ichassishistory] SET [ichassishistory_distance] = @newDistance, [ichassishistory_updated] = 1
		WHERE [ichassishistory_id] = @chassisHistoryID;

	IF @delta <> 0
	BEGIN
		UPDATE [icomponent]
			SET [icomponent_distance_run] = ISNULL([icomponent_distance_run], 0) + @delta,
				[icomponent_lastupdated] = GETDATE(), [icomponent_updated] = 1
			WHERE [icomponent_id] IN (SELECT [icomponent_id] FROM [icomponenthistory] WHERE [ichassishistory_id] = @chassisHistoryID);
		UPDATE [icheckvalues]
			SET [icheckvalues_distance_run] = ISNULL([icheckvalues_distance_run], 0) + @delta
			WHERE [icomponent_id] IN (SELECT [icomponent_id] FROM [icomponenthistory] WHERE [ichassishistory_id] = @chassisHistoryID);
		UPDATE [wheelhistory]
			SET [distance] = @newDistance
			WHERE [ichassishistory_id] = @chassisHistoryID;
	END
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_chassishistory_updateduration]
	@chassishistoryid int,
	@newduration1 int,
	@newduration2 int
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @old1 int;
	DECLARE @old2 int;
	SELECT @old1 = ISNULL([ichassishistory_duration], 0), @old2 = ISNULL([ichassishistory_duration2], 0)
		FROM [ichassishistory] WHERE [ichassishistory_id] = @chassishistoryid;
	IF @old1 IS NULL
		RETURN 0;

	UPDATE [ichassishistory] SET [ichassishistory_duration] = @newduration1, [ichassishistory_duration2] = @newduration2, [ichassishistory_updated] = 1
		WHERE [ichassishistory_id] = @chassishistoryid;

	UPDATE [icomponent]
		SET [icomponent_duration_run] = ISNULL([icomponent_duration_run], 0) + (@newduration1 - @old1),
			[icomponent_duration2_run] = ISNULL([icomponent_duration2_run], 0) + (@newduration2 - @old2),
			[icomponent_lastupdated] = GETDATE(), [icomponent_updated] = 1
		WHERE [icomponent_id] IN (SELECT [icomponent_id] FROM [icomponenthistory] WHERE [ichassishistory_id] = @chassishistoryid);
	UPDATE [icheckvalues]
		SET [icheckvalues_duration_run] = ISNULL([icheckvalues_duration_run], 0) + (@newduration1 - @old1)
		WHERE [icomponent_id] IN (SELECT [icomponent_id] FROM [icomponenthistory] WHERE [ichassishistory_id] = @chassishistoryid);
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_chassistemplatepart_remove]
	@templatepartID int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [ichassistemplatecomponent]
		WHERE [ichassistemplatepart_id] = @templatepartID
		OR [ichassistemplatepart_id] IN (SELECT [ichassistemplatepart_id] FROM [ichassistemplatepart] WHERE [ichassistemplatepart_parent_id] = @templatepartID);
	UPDATE [iallocationitem] SET [ichassistemplatepart_id] = NULL WHERE [ichassistemplatepart_id] = @templatepartID;
	DELETE FROM [ichassistemplatepart] WHERE [ichassistemplatepart_parent_id] = @templatepartID;
	DELETE FROM [ichassistemplatepart] WHERE [ichassistemplatepart_id] = @templatepartID;
END
GO

-- Recalculates a component's check from the sessions it ran since the check was last reset.
CREATE PROCEDURE [dbo].[usp_check_recalculate]
	@checkTypeID int,
	@checkname nvarchar(255),
	@component_id int
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @lastReset datetime;
	DECLARE @since datetime;
	DECLARE @distance real;
	DECLARE @duration int;

	SELECT @lastReset = MAX(CH.[ichassishistory_date])
		FROM [ichassishistory] CH
		INNER JOIN [icomponenthistory] H ON H.[ichassishistory_id] = CH.[ichassishistory_id]
		WHERE H.[icomponent_id] = @component_id AND CH.[ichassishistory_description] LIKE @checkname + ' Reset%';

	SET @since = @lastReset;
	IF @since IS NULL
		SET @since = '20100101';

	SELECT @distance = ISNULL(SUM(CH.[ichassishistory_distance]), 0), @duration = ISNULL(SUM(CH.[ichassishistory_duration]), 0)
		FROM [ichassishistory] CH
		INNER JOIN [icomponenthistory] H ON H.[ichassishistory_id] = CH.[ichassishistory_id]
		WHERE H.[icomponent_id] = @component_id AND CH.[ichassishistory_sessionname] <> '' AND CH.[ichassishistory_date] >= @since;

	UPDATE [icheckvalues]
		SET [icheckvalues_distance_run] = @distance,
			[icheckvalues_duration_run] = @duration,
			[icheckvalues_calendar_last] = ISNULL(@lastReset, [icheckvalues_calendar_last])
		WHERE [icomponent_id] = @component_id AND [ichecktype_id] = @checkTypeID;
	RETURN 0;
END
GO

-- Removes a check reset from a component's history, then recalculates the check.
CREATE PROCEDURE [dbo].[usp_check_delete_reset]
	@chassisHistoryID int,
	@checkTypeID int,
	@checkname nvarchar(255),
	@component_id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [icomponenthistory] WHERE [ichassishistory_id] = @chassisHistoryID AND [icomponent_id] = @component_id;
	DELETE FROM [iservicesheetcompleted] WHERE [icomponent_id] = @component_id
		AND [icomponenthistory_id] NOT IN (SELECT [icomponenthistory_id] FROM [icomponenthistory] WHERE [icomponent_id] = @component_id);
	IF NOT EXISTS (SELECT 1 FROM [icomponenthistory] WHERE [ichassishistory_id] = @chassisHistoryID)
		AND NOT EXISTS (SELECT 1 FROM [wheelhistory] WHERE [ichassishistory_id] = @chassisHistoryID)
		DELETE FROM [ichassishistory] WHERE [ichassishistory_id] = @chassisHistoryID;
	EXEC [dbo].[usp_check_recalculate] @checkTypeID, @checkname, @component_id;
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_circuit_delete]
	@id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [ifactorvalues] WHERE [icircuit_id] = @id;
	UPDATE [ievents] SET [icircuit_id] = NULL WHERE [icircuit_id] = @id;
	DELETE FROM [icircuit] WHERE [icircuit_id] = @id;
END
GO

-- Removes rows left behind by components, parts and sessions that no longer exist.
CREATE PROCEDURE [dbo].[usp_clean_database]
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [icomponenthistory] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [icomponenthistory] WHERE [ichassishistory_id] IS NOT NULL AND [ichassishistory_id] NOT IN (SELECT [ichassishistory_id] FROM [ichassishistory]);
	DELETE FROM [icheckvalues] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [icalibrationvalue] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [icalibrationlimit] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [icomponentextensionvalue] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [iopticalfibrecore] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [wheelhistory] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [faultcomponent] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [ichassistemplatecomponent] WHERE [icomponent_id] NOT IN (SELECT [icomponent_id] FROM [icomponent]);
	DELETE FROM [partcalibration] WHERE [ipart_id] NOT IN (SELECT [ipart_id] FROM [ipart]);
	DELETE FROM [ispecificationvalues] WHERE [ipart_id] NOT IN (SELECT [ipart_id] FROM [ipart]);
	DELETE FROM [iservicesheetpart] WHERE [ipart_id] NOT IN (SELECT [ipart_id] FROM [ipart]);
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_component_enumerate_detached]
	@nDepartmentID int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT C.*, P.[ipart_number], P.[ipart_description], P.[ipart_lineitem], P.[ipart_islifed] AS [part_lifed],
		PC.[ipartclass_id], PC.[ipartclass_name], PC.[ipartclass_iscomponent], L.[ilocation_name],
		F.[ifactor_name], F.[ifactor_minimum], F.[ifactor_maximum]
	FROM [icomponent] C
	INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
	LEFT JOIN [ipartclass] PC ON PC.[ipartclass_id] = P.[ipartclass_id]
	LEFT JOIN [ilocation] L ON L.[ilocation_id] = C.[ilocation_id]
	LEFT JOIN [ifactor] F ON F.[ifactor_id] = C.[ifactor_id]
	WHERE C.[icomponent_detached_department_id] = @nDepartmentID AND C.[icomponent_deleted] IS NULL
	ORDER BY P.[ipart_number], C.[icomponent_lifecode];
END
GO

-- Every component below @component_id (six levels deep), optionally only single-use or directional parts.
CREATE PROCEDURE [dbo].[usp_component_getallchildren]
	@component_id int,
	@singleuse bit = NULL,
	@directional bit = NULL
AS
BEGIN
	SET NOCOUNT ON;
	SELECT C.*, P.[ipart_number], P.[ipart_description], P.[ipart_lineitem], P.[ipart_islifed] AS [part_lifed],
		PC.[ipartclass_id], PC.[ipartclass_name], PC.[ipartclass_iscomponent], L.[ilocation_name], L.[ilocation_guid],
		F.[ifactor_name], F.[ifactor_minimum], F.[ifactor_maximum]
	FROM [icomponent] C
	INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
	LEFT JOIN [ipartclass] PC ON PC.[ipartclass_id] = P.[ipartclass_id]
	LEFT JOIN [ilocation] L ON L.[ilocation_id] = C.[ilocation_id]
	LEFT JOIN [ifactor] F ON F.[ifactor_id] = C.[ifactor_id]
	WHERE C.[icomponent_deleted] IS NULL
	AND (@singleuse IS NULL OR P.[ipart_singleuse] = @singleuse)
	AND (@directional IS NULL OR P.[ipart_directional] = @directional)
	AND C.[icomponent_id] IN (
			SELECT C1.[icomponent_id] FROM [icomponent] C1 WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C2.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C3.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C4.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C5.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C6.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] INNER JOIN [icomponent] C6 ON C6.[icomponent_parent_id] = C5.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
		)
	ORDER BY C.[icomponent_parent_id], C.[icomponent_id];
END
GO

-- The last session in which the component changed direction (first column: ichassishistory_id).
CREATE PROCEDURE [dbo].[usp_component_getlastdirectionchange]
	@component_id int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT TOP (1) CH.[ichassishistory_id], CH.[ichassishistory_date], CH.[ichassishistory_description]
		FROM [ichassishistory] CH
		INNER JOIN [icomponenthistory] H ON H.[ichassishistory_id] = CH.[ichassishistory_id]
		WHERE H.[icomponent_id] = @component_id
		AND CH.[ichassishistory_description] LIKE 'Component Direction Changed%'
		ORDER BY CH.[ichassishistory_date] DESC, CH.[ichassishistory_id] DESC;
END
GO

-- The component and those below it whose life is used up to within @margin percent, or whose
-- distance run differs from their parent's by more than @delta.
CREATE PROCEDURE [dbo].[usp_component_getlifingissues]
	@componentid int,
	@margin int,
	@delta float
AS
BEGIN
	SET NOCOUNT ON;
	SELECT C.[icomponent_id]
		FROM [icomponent] C
		LEFT JOIN [icomponent] PARENT ON PARENT.[icomponent_id] = C.[icomponent_parent_id]
		WHERE C.[icomponent_deleted] IS NULL
		AND (C.[icomponent_id] = @componentid OR C.[icomponent_id] IN (
			SELECT C1.[icomponent_id] FROM [icomponent] C1 WHERE C1.[icomponent_parent_id] = @componentid
			UNION ALL
			SELECT C2.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] WHERE C1.[icomponent_parent_id] = @componentid
			UNION ALL
			SELECT C3.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] WHERE C1.[icomponent_parent_id] = @componentid
			UNION ALL
			SELECT C4.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] WHERE C1.[icomponent_parent_id] = @componentid
			UNION ALL
			SELECT C5.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] WHERE C1.[icomponent_parent_id] = @componentid
			UNION ALL
			SELECT C6.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] INNER JOIN [icomponent] C6 ON C6.[icomponent_parent_id] = C5.[icomponent_id] WHERE C1.[icomponent_parent_id] = @componentid
		))
		AND (
			(C.[icomponent_life_new] > 0 AND C.[icomponent_distance_run] >= C.[icomponent_life_new] * (100 - @margin) / 100.0)
			OR (C.[icomponent_duration_race_new] > 0 AND C.[icomponent_duration_run] >= C.[icomponent_duration_race_new] * (100 - @margin) / 100.0)
			OR (C.[icomponent_id] <> @componentid AND PARENT.[icomponent_id] IS NOT NULL
				AND ABS(ISNULL(C.[icomponent_distance_run], 0) - ISNULL(PARENT.[icomponent_distance_run], 0)) > @delta)
		)
		ORDER BY C.[icomponent_id];
END
GO

-- Moves everything below a component to its new location; the caller moves the component itself.
CREATE PROCEDURE [dbo].[usp_component_move]
	@component_id int,
	@location_id int,
	@parent_id int
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [icomponent]
		SET [ilocation_id] = @location_id, [icomponent_lastupdated] = GETDATE(), [icomponent_updated] = 1
		WHERE [icomponent_id] IN (
			SELECT C1.[icomponent_id] FROM [icomponent] C1 WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C2.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C3.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C4.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C5.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C6.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] INNER JOIN [icomponent] C6 ON C6.[icomponent_parent_id] = C5.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
		);
END
GO

-- Sets a component's status (and that of everything below it when @all = 1) and records it
-- against the history row the caller has added.
CREATE PROCEDURE [dbo].[usp_component_updatestatus_574]
	@user_id int,
	@component_id int,
	@history_id int,
	@status int,
	@note nvarchar(max),
	@all int
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [icomponent]
		SET [icomponent_status] = @status, [icomponent_lastupdated] = GETDATE(), [icomponent_updated] = 1
		WHERE [icomponent_id] = @component_id;
	INSERT INTO [icomponenthistory] ([icomponent_id], [ichassishistory_id], [icomponenthistory_created], [icomponenthistory_comment])
		VALUES (@component_id, @history_id, 1, @note);

	IF @all = 1
	BEGIN
		UPDATE [icomponent]
			SET [icomponent_status] = @status, [icomponent_lastupdated] = GETDATE(), [icomponent_updated] = 1
			WHERE [icomponent_deleted] IS NULL AND [icomponent_id] IN (
			SELECT C1.[icomponent_id] FROM [icomponent] C1 WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C2.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C3.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C4.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C5.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C6.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] INNER JOIN [icomponent] C6 ON C6.[icomponent_parent_id] = C5.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			);
		INSERT INTO [icomponenthistory] ([icomponent_id], [icomponenthistory_parentcomponent_id], [ichassishistory_id], [icomponenthistory_created], [icomponenthistory_comment])
			SELECT C.[icomponent_id], C.[icomponent_parent_id], @history_id, 1, @note
			FROM [icomponent] C
			WHERE C.[icomponent_deleted] IS NULL AND C.[icomponent_id] IN (
			SELECT C1.[icomponent_id] FROM [icomponent] C1 WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C2.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C3.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C4.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C5.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			UNION ALL
			SELECT C6.[icomponent_id] FROM [icomponent] C1 INNER JOIN [icomponent] C2 ON C2.[icomponent_parent_id] = C1.[icomponent_id] INNER JOIN [icomponent] C3 ON C3.[icomponent_parent_id] = C2.[icomponent_id] INNER JOIN [icomponent] C4 ON C4.[icomponent_parent_id] = C3.[icomponent_id] INNER JOIN [icomponent] C5 ON C5.[icomponent_parent_id] = C4.[icomponent_id] INNER JOIN [icomponent] C6 ON C6.[icomponent_parent_id] = C5.[icomponent_id] WHERE C1.[icomponent_parent_id] = @component_id
			);
	END

	IF @note <> ''
		INSERT INTO [inote] ([inote_type], [inote_parent_id], [inote_date], [inote_text], [user_id])
			VALUES (1, @component_id, GETDATE(), @note, @user_id);
	RETURN 0;
END
GO

CREATE PROCEDURE [dbo].[usp_costcentre_add]
	@name varchar(255),
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [icostcentre] ([icostcentre_name]) VALUES (@name);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_costcentre_update]
	@id int,
	@name varchar(255)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [icostcentre] SET [icostcentre_name] = @name WHERE [icostcentre_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_Country_add]
	@name varchar(255),
	@vatrate real,
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [icountry] ([icountry_name], [icountry_vatrate]) VALUES (@name, @vatrate);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_department_detach]
	@ID int,
	@detach bit
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [idepartment] SET [idepartment_isdetached] = @detach WHERE [idepartment_id] = @ID;
END
GO

CREATE PROCEDURE [dbo].[usp_detachedupdate_add]
	@table int,
	@rowid int,
	@action int,
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [idetachedupdate] ([idetachedupdate_table], [idetachedupdate_rowid], [idetachedupdate_action])
		VALUES (@table, @rowid, @action);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_document_update]
	@id int,
	@Description nvarchar(510)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [idocument] SET [idocument_description] = @Description WHERE [idocument_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_Driver_add]
	@name varchar(255),
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [idriver] ([idriver_name], [idriver_retired]) VALUES (@name, 0);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_driver_update]
	@id int,
	@name varchar(255),
	@retired bit
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [idriver] SET [idriver_name] = @name, [idriver_retired] = @retired WHERE [idriver_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_factornames_add]
	@name varchar(255),
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [ifactornames] ([ifactornames_name]) VALUES (@name);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_factornames_update]
	@id int,
	@name varchar(255)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [ifactornames] SET [ifactornames_name] = @name WHERE [ifactornames_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_factornames_delete]
	@id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [ifactorvalues] WHERE [ifactor_id] = @id;
	DELETE FROM [ifactornames] WHERE [ifactornames_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_factorvalues_add]
	@circuit_Id int,
	@factor_Id int,
	@value real,
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [ifactorvalues] ([icircuit_id], [ifactor_id], [ifactorvalues_value]) VALUES (@circuit_Id, @factor_Id, @value);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_factorvalues_update]
	@id int,
	@circuit_Id int,
	@factor_Id int,
	@value real
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [ifactorvalues] SET [icircuit_id] = @circuit_Id, [ifactor_id] = @factor_Id, [ifactorvalues_value] = @value
		WHERE [ifactorvalues_id] = @id;
END
GO

-- The weighting factor values of one circuit, with each factor's name.
CREATE PROCEDURE [dbo].[usp_factorvalues_enumerate]
	@circuitID int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT FV.[ifactorvalues_id], FV.[ifactor_id], FV.[icircuit_id], FV.[ifactorvalues_value], FN.[ifactornames_name]
		FROM [ifactorvalues] FV
		LEFT JOIN [ifactornames] FN ON FN.[ifactornames_id] = FV.[ifactor_id]
		WHERE FV.[icircuit_id] = @circuitID
		ORDER BY FN.[ifactornames_name];
END
GO

-- Parts with faults: part number, description, number of faults (open ones unless @includeclosed = 1).
CREATE PROCEDURE [dbo].[usp_fault_bypart]
	@includeclosed bit = 0
AS
BEGIN
	SET NOCOUNT ON;
	SELECT P.[ipart_number], P.[ipart_description], COUNT(DISTINCT F.[fault_id]) AS [FaultCount]
		FROM [fault] F
		INNER JOIN [faultcomponent] FC ON FC.[fault_id] = F.[fault_id]
		INNER JOIN [icomponent] C ON C.[icomponent_id] = FC.[icomponent_id]
		INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
		WHERE F.[fault_deleted] = 0 AND (@includeclosed = 1 OR F.[fault_closed] = 0)
		GROUP BY P.[ipart_id], P.[ipart_number], P.[ipart_description]
		ORDER BY COUNT(DISTINCT F.[fault_id]) DESC, P.[ipart_number];
END
GO

-- One row: a label, then open faults, created this week/month/year, closed this week/month/year.
CREATE PROCEDURE [dbo].[usp_fault_statistics]
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @now datetime;
	SET @now = GETDATE();
	SELECT 'Faults' AS [Statistics],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_closed] = 0) AS [OpenFaults],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_created] >= DATEADD(day, -7, @now)) AS [CreatedThisWeek],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_created] >= DATEADD(month, -1, @now)) AS [CreatedThisMonth],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_created] >= DATEADD(year, -1, @now)) AS [CreatedThisYear],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_closed] = 1 AND [fault_closedon] >= DATEADD(day, -7, @now)) AS [ClosedThisWeek],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_closed] = 1 AND [fault_closedon] >= DATEADD(month, -1, @now)) AS [ClosedThisMonth],
		(SELECT COUNT(*) FROM [fault] WHERE [fault_deleted] = 0 AND [fault_closed] = 1 AND [fault_closedon] >= DATEADD(year, -1, @now)) AS [ClosedThisYear];
END
GO

-- The breakdowns of open faults: count first, then the name (NULL when not set).
CREATE PROCEDURE [dbo].[usp_fault_stats_priority]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(*) AS [FaultCount], FP.[faultpriority_name]
		FROM [fault] F
		LEFT JOIN [faultpriority] FP ON FP.[faultpriority_id] = F.[faultpriority_id]
		WHERE F.[fault_deleted] = 0 AND F.[fault_closed] = 0
		GROUP BY FP.[faultpriority_name], FP.[faultpriority_sequence]
		ORDER BY FP.[faultpriority_sequence];
END
GO

CREATE PROCEDURE [dbo].[usp_fault_stats_status]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(*) AS [FaultCount], FS.[faultstatus_name]
		FROM [fault] F
		LEFT JOIN [faultstatus] FS ON FS.[faultstatus_id] = F.[faultstatus_id]
		WHERE F.[fault_deleted] = 0 AND F.[fault_closed] = 0
		GROUP BY FS.[faultstatus_name], FS.[faultstatus_sequence]
		ORDER BY FS.[faultstatus_sequence];
END
GO

CREATE PROCEDURE [dbo].[usp_fault_stats_person]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(*) AS [FaultCount], P.[ipersonnel_name]
		FROM [fault] F
		LEFT JOIN [ipersonnel] P ON P.[ipersonnel_id] = F.[fault_owner_id]
		WHERE F.[fault_deleted] = 0 AND F.[fault_closed] = 0
		GROUP BY P.[ipersonnel_name]
		ORDER BY P.[ipersonnel_name];
END
GO

CREATE PROCEDURE [dbo].[usp_fault_stats_chassis_attribute5]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(*) AS [FaultCount], F.[fault_chassis_attr5]
		FROM [fault] F
		WHERE F.[fault_deleted] = 0 AND F.[fault_closed] = 0
		GROUP BY F.[fault_chassis_attr5]
		ORDER BY F.[fault_chassis_attr5];
END
GO

CREATE PROCEDURE [dbo].[usp_fault_stats_chassis_attribute6]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(*) AS [FaultCount], F.[fault_chassis_attr6]
		FROM [fault] F
		WHERE F.[fault_deleted] = 0 AND F.[fault_closed] = 0
		GROUP BY F.[fault_chassis_attr6]
		ORDER BY F.[fault_chassis_attr6];
END
GO

CREATE PROCEDURE [dbo].[usp_fault_stats_bypart]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(DISTINCT F.[fault_id]) AS [FaultCount], P.[ipart_number]
		FROM [fault] F
		LEFT JOIN [faultcomponent] FC ON FC.[fault_id] = F.[fault_id]
		LEFT JOIN [icomponent] C ON C.[icomponent_id] = FC.[icomponent_id]
		LEFT JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
		WHERE F.[fault_deleted] = 0 AND F.[fault_closed] = 0
		GROUP BY P.[ipart_number]
		ORDER BY P.[ipart_number];
END
GO

-- Per part (or the one part @partID): how many components there are and the race and test life they have left.
CREATE PROCEDURE [dbo].[usp_forecasting_partdistances]
	@partID int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT P.[ipart_id], P.[ipart_number], P.[ipart_description], P.[ipart_quantityoncar],
		COUNT(C.[icomponent_id]) AS [COMPONENTCOUNT],
		ISNULL(SUM(CASE WHEN C.[icomponent_life_new] > 0 THEN C.[icomponent_life_new] - C.[icomponent_distance_run] ELSE 0 END), 0) AS [TOTALRACELIFE],
		ISNULL(SUM(CASE WHEN C.[icomponent_life_test_new] > 0 THEN C.[icomponent_life_test_new] - C.[icomponent_distance_run] ELSE 0 END), 0) AS [TOTALTESTLIFE]
		FROM [ipart] P
		LEFT JOIN [icomponent] C ON C.[ipart_id] = P.[ipart_id] AND C.[icomponent_deleted] IS NULL AND C.[ilocation_id] <> 0
		WHERE P.[ipart_deleted] IS NULL AND P.[ipart_islifed] = 1 AND (@partID = 0 OR P.[ipart_id] = @partID)
		GROUP BY P.[ipart_id], P.[ipart_number], P.[ipart_description], P.[ipart_quantityoncar]
		ORDER BY P.[ipart_number];
END
GO

-- usp_manufacturer_add returns the new id as the procedure's return value.
CREATE PROCEDURE [dbo].[usp_manufacturer_add]
	@cName varchar(255),
	@cAddress varchar(255),
	@cCity varchar(255),
	@cRegion varchar(255),
	@cPostcode varchar(64),
	@cContactTelephone varchar(64),
	@cContactName varchar(255),
	@cContactEmail varchar(255),
	@cWWW varchar(255),
	@cTerms varchar(255),
	@cNotes varchar(1020)
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @newId int;
	INSERT INTO [imanufacturer] ([imanufacturer_name], [imanufacturer_address], [imanufacturer_city], [imanufacturer_region],
		[imanufacturer_postcode], [imanufacturer_contact_telephone], [imanufacturer_contact_name], [imanufacturer_contact_email],
		[imanufacturer_www], [imanufacturer_terms], [imanufacturer_notes])
		VALUES (@cName, @cAddress, @cCity, @cRegion, @cPostcode, @cContactTelephone, @cContactName, @cContactEmail, @cWWW, @cTerms, @cNotes);
	SET @newId = SCOPE_IDENTITY();
	RETURN @newId;
END
GO

CREATE PROCEDURE [dbo].[usp_manufacturer_update]
	@nManufacturerID int,
	@cName varchar(255),
	@cAddress varchar(255),
	@cCity varchar(255),
	@cregion varchar(255),
	@cPostcode varchar(64),
	@cContactTelephone varchar(64),
	@cContactName varchar(255),
	@cContactEmail varchar(255),
	@cWWW varchar(255),
	@cTerms varchar(255),
	@cNotes varchar(1020)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [imanufacturer]
		SET [imanufacturer_name] = @cName, [imanufacturer_address] = @cAddress, [imanufacturer_city] = @cCity,
			[imanufacturer_region] = @cregion, [imanufacturer_postcode] = @cPostcode, [imanufacturer_contact_telephone] = @cContactTelephone,
			[imanufacturer_contact_name] = @cContactName, [imanufacturer_contact_email] = @cContactEmail, [imanufacturer_www] = @cWWW,
			[imanufacturer_terms] = @cTerms, [imanufacturer_notes] = @cNotes
		WHERE [imanufacturer_id] = @nManufacturerID;
END
GO

-- Components by life: @type 0 out of life, 1 within 10% of life, 2 within 50%, 3 new.
CREATE PROCEDURE [dbo].[usp_overview_component_bylife]
	@type int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT C.*, P.[ipart_number], P.[ipart_description], P.[ipart_lineitem], P.[ipart_islifed] AS [part_lifed],
		PC.[ipartclass_id], PC.[ipartclass_name], PC.[ipartclass_iscomponent], L.[ilocation_name],
		F.[ifactor_name], F.[ifactor_minimum], F.[ifactor_maximum]
	FROM [icomponent] C
	INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
	LEFT JOIN [ipartclass] PC ON PC.[ipartclass_id] = P.[ipartclass_id]
	LEFT JOIN [ilocation] L ON L.[ilocation_id] = C.[ilocation_id]
	LEFT JOIN [ifactor] F ON F.[ifactor_id] = C.[ifactor_id]
	WHERE C.[icomponent_deleted] IS NULL AND C.[ilocation_id] <> 0 AND (
		(@type = 0 AND ((C.[icomponent_life_new] > 0 AND C.[icomponent_distance_run] > C.[icomponent_life_new])
			OR (C.[icomponent_duration_race_new] > 0 AND C.[icomponent_duration_run] > C.[icomponent_duration_race_new])
			OR (C.[icomponent_expires] < GETDATE())))
		OR (@type = 1 AND ((C.[icomponent_life_new] > 0 AND C.[icomponent_distance_run] BETWEEN C.[icomponent_life_new] * 0.9 AND C.[icomponent_life_new] * 0.99)
			OR (C.[icomponent_duration_race_new] > 0 AND C.[icomponent_duration_run] BETWEEN C.[icomponent_duration_race_new] * 0.9 AND C.[icomponent_duration_race_new] * 0.99)
			OR (C.[icomponent_duration_test_new] > 0 AND C.[icomponent_duration_run] BETWEEN C.[icomponent_duration_test_new] * 0.9 AND C.[icomponent_duration_test_new] * 0.99)))
		OR (@type = 2 AND ((C.[icomponent_life_new] > 0 AND C.[icomponent_distance_run] BETWEEN C.[icomponent_life_new] * 0.5 AND C.[icomponent_life_new] * 0.89)
			OR (C.[icomponent_duration_race_new] > 0 AND C.[icomponent_duration_run] BETWEEN C.[icomponent_duration_race_new] * 0.5 AND C.[icomponent_duration_race_new] * 0.89)
			OR (C.[icomponent_duration_test_new] > 0 AND C.[icomponent_duration_run] BETWEEN C.[icomponent_duration_test_new] * 0.5 AND C.[icomponent_duration_test_new] * 0.89)))
		OR (@type = 3 AND ((C.[icomponent_life_new] > 0 AND C.[icomponent_distance_run] = 0)
			OR (C.[icomponent_duration_race_new] > 0 AND C.[icomponent_duration_run] = 0)))
	)
	ORDER BY P.[ipart_number], C.[icomponent_lifecode];
END
GO

-- Components by service checks: @type 0 service due, 1 within 10% of a check, 2 within 50%.
CREATE PROCEDURE [dbo].[usp_overview_component_byservice]
	@type int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT C.*, P.[ipart_number], P.[ipart_description], P.[ipart_lineitem], P.[ipart_islifed] AS [part_lifed],
		PC.[ipartclass_id], PC.[ipartclass_name], PC.[ipartclass_iscomponent], L.[ilocation_name],
		F.[ifactor_name], F.[ifactor_minimum], F.[ifactor_maximum]
	FROM [icomponent] C
	INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
	LEFT JOIN [ipartclass] PC ON PC.[ipartclass_id] = P.[ipartclass_id]
	LEFT JOIN [ilocation] L ON L.[ilocation_id] = C.[ilocation_id]
	LEFT JOIN [ifactor] F ON F.[ifactor_id] = C.[ifactor_id]
	WHERE C.[icomponent_deleted] IS NULL AND C.[ilocation_id] <> 0 AND C.[icomponent_id] IN (
		SELECT CV.[icomponent_id] FROM [icheckvalues] CV
		WHERE (@type = 0 AND ((CV.[icheckvalues_life_new] > 0 AND CV.[icheckvalues_distance_run] >= CV.[icheckvalues_life_new])
				OR (CV.[icheckvalues_duration_race_new] > 0 AND CV.[icheckvalues_duration_run] >= CV.[icheckvalues_duration_race_new])))
			OR (@type = 1 AND ((CV.[icheckvalues_life_new] > 0 AND CV.[icheckvalues_distance_run] BETWEEN CV.[icheckvalues_life_new] * 0.9 AND CV.[icheckvalues_life_new] * 0.99)
				OR (CV.[icheckvalues_duration_race_new] > 0 AND CV.[icheckvalues_duration_run] BETWEEN CV.[icheckvalues_duration_race_new] * 0.9 AND CV.[icheckvalues_duration_race_new] * 0.99)))
			OR (@type = 2 AND ((CV.[icheckvalues_life_new] > 0 AND CV.[icheckvalues_distance_run] BETWEEN CV.[icheckvalues_life_new] * 0.5 AND CV.[icheckvalues_life_new] * 0.89)
				OR (CV.[icheckvalues_duration_race_new] > 0 AND CV.[icheckvalues_duration_run] BETWEEN CV.[icheckvalues_duration_race_new] * 0.5 AND CV.[icheckvalues_duration_race_new] * 0.89)))
	)
	ORDER BY P.[ipart_number], C.[icomponent_lifecode];
END
GO

-- One row of counts for the overview panel.
CREATE PROCEDURE [dbo].[usp_overview_statistics]
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @now datetime;
	SET @now = GETDATE();
	SELECT
		(SELECT COUNT(*) FROM [ipart] WHERE [ipart_deleted] IS NULL) AS [TotalParts],
		(SELECT COUNT(*) FROM [ilocation] WHERE [ilocation_ischassis] = 1 AND [ilocation_deleted] = 0 AND [ilocation_retired] = 0) AS [TotalChassis],
		(SELECT COUNT(*) FROM [ilocation] WHERE [ilocation_ischassis] = 0 AND [ilocation_deleted] = 0) AS [TotalLocations],
		(SELECT COUNT(*) FROM [icomponent] C INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
			WHERE C.[icomponent_deleted] IS NULL AND P.[ipart_islifed] = 1) AS [TotalLifedComponents],
		(SELECT COUNT(*) FROM [icomponent] C INNER JOIN [ipart] P ON P.[ipart_id] = C.[ipart_id]
			WHERE C.[icomponent_deleted] IS NULL AND P.[ipart_islifed] = 0) AS [TotalNonLifedComponents],
		(SELECT COUNT(*) FROM [icomponent] WHERE [icomponent_deleted] IS NULL AND [ilocation_id] <> 0 AND (
			([icomponent_life_new] > 0 AND [icomponent_distance_run] > [icomponent_life_new])
			OR ([icomponent_duration_race_new] > 0 AND [icomponent_duration_run] > [icomponent_duration_race_new])
			OR ([icomponent_expires] < @now))) AS [ComponentsOutOfLife],
		(SELECT COUNT(*) FROM [icomponent] WHERE [icomponent_deleted] IS NULL AND [ilocation_id] <> 0 AND (
			([icomponent_life_new] > 0 AND [icomponent_distance_run] BETWEEN [icomponent_life_new] * 0.9 AND [icomponent_life_new] * 0.99)
			OR ([icomponent_duration_race_new] > 0 AND [icomponent_duration_run] BETWEEN [icomponent_duration_race_new] * 0.9 AND [icomponent_duration_race_new] * 0.99)
			OR ([icomponent_duration_test_new] > 0 AND [icomponent_duration_run] BETWEEN [icomponent_duration_test_new] * 0.9 AND [icomponent_duration_test_new] * 0.99))) AS [ComponentsLife10],
		(SELECT COUNT(*) FROM [icomponent] WHERE [icomponent_deleted] IS NULL AND [ilocation_id] <> 0 AND (
			([icomponent_life_new] > 0 AND [icomponent_distance_run] BETWEEN [icomponent_life_new] * 0.5 AND [icomponent_life_new] * 0.89)
			OR ([icomponent_duration_race_new] > 0 AND [icomponent_duration_run] BETWEEN [icomponent_duration_race_new] * 0.5 AND [icomponent_duration_race_new] * 0.89)
			OR ([icomponent_duration_test_new] > 0 AND [icomponent_duration_run] BETWEEN [icomponent_duration_test_new] * 0.5 AND [icomponent_duration_test_new] * 0.89))) AS [ComponentsLife50],
		(SELECT COUNT(*) FROM [icomponent] WHERE [icomponent_deleted] IS NULL AND [ilocation_id] <> 0 AND (
			([icomponent_life_new] > 0 AND [icomponent_distance_run] = 0)
			OR ([icomponent_duration_race_new] > 0 AND [icomponent_duration_run] = 0))) AS [ComponentsLifeNew],
		(SELECT COUNT(*) FROM [icomponent] WHERE [icomponent_deleted] IS NULL AND [ilocation_id] = 0) AS [ComponentsHolding],
		(SELECT COUNT(DISTINCT [icomponent_id]) FROM [icheckvalues] WHERE
			([icheckvalues_life_new] > 0 AND [icheckvalues_distance_run] >= [icheckvalues_life_new])
			OR ([icheckvalues_duration_race_new] > 0 AND [icheckvalues_duration_run] >= [icheckvalues_duration_race_new])) AS [ServiceDue],
		(SELECT COUNT(DISTINCT [icomponent_id]) FROM [icheckvalues] WHERE
			([icheckvalues_life_new] > 0 AND [icheckvalues_distance_run] BETWEEN [icheckvalues_life_new] * 0.9 AND [icheckvalues_life_new] * 0.99)
			OR ([icheckvalues_duration_race_new] > 0 AND [icheckvalues_duration_run] BETWEEN [icheckvalues_duration_race_new] * 0.9 AND [icheckvalues_duration_race_new] * 0.99)) AS [Service10],
		(SELECT COUNT(DISTINCT [icomponent_id]) FROM [icheckvalues] WHERE
			([icheckvalues_life_new] > 0 AND [icheckvalues_distance_run] BETWEEN [icheckvalues_life_new] * 0.5 AND [icheckvalues_life_new] * 0.89)
			OR ([icheckvalues_duration_race_new] > 0 AND [icheckvalues_duration_run] BETWEEN [icheckvalues_duration_race_new] * 0.5 AND [icheckvalues_duration_race_new] * 0.89)) AS [Service50],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_description] LIKE '% Reset%' AND [ichassishistory_date] >= DATEADD(day, -7, @now)) AS [Serviced7],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_description] LIKE '% Reset%' AND [ichassishistory_date] >= DATEADD(day, -30, @now)) AS [Serviced30],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_description] LIKE '% Reset%' AND [ichassishistory_date] >= DATEADD(year, -1, @now)) AS [ServicedYear],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_sessionname] <> '') AS [SessionsAll],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_sessionname] <> '' AND [ichassishistory_date] >= DATEADD(day, -7, @now)) AS [Sessions7],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_sessionname] <> '' AND [ichassishistory_date] >= DATEADD(day, -30, @now)) AS [Sessions30],
		(SELECT COUNT(*) FROM [ichassishistory] WHERE [ichassishistory_sessionname] <> '' AND [ichassishistory_date] >= DATEADD(year, -1, @now)) AS [SessionsYear];
END
GO

-- Count of components in each status: count first, then the status name.
CREATE PROCEDURE [dbo].[usp_overview_stats_bystatus]
AS
BEGIN
	SET NOCOUNT ON;
	SELECT COUNT(C.[icomponent_id]) AS [ComponentCount], S.[icomponentstatus_name]
		FROM [icomponentstatus] S
		INNER JOIN [icomponent] C ON C.[icomponent_status] = S.[icomponentstatus_id] AND C.[icomponent_deleted] IS NULL
		GROUP BY S.[icomponentstatus_id], S.[icomponentstatus_name]
		ORDER BY S.[icomponentstatus_id];
END
GO

CREATE PROCEDURE [dbo].[usp_receivedcomponent_add]
	@polineid int,
	@PartNumber nvarchar(512),
	@lifecode nvarchar(255),
	@advicenote nvarchar(255),
	@grn nvarchar(255),
	@Description nvarchar(510),
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [ireceivedcomponent] ([ipoline_id], [ipart_id], [ireceivedcomponent_partnumber], [ireceivedcomponent_lifecode],
		[ireceivedcomponent_advicenote], [ireceivedcomponent_grn], [ireceivedcomponent_description], [ireceivedcomponent_date])
		VALUES (@polineid, (SELECT [ipart_id] FROM [ipoline] WHERE [ipoline_id] = @polineid), @PartNumber, @lifecode,
			@advicenote, @grn, @Description, GETDATE());
	SET @nReturnId = SCOPE_IDENTITY();
	UPDATE [ipoline] SET [ipoline_received_count] = ISNULL([ipoline_received_count], 0) + 1 WHERE [ipoline_id] = @polineid;
END
GO

-- Everything received against the lines of one purchase order.
CREATE PROCEDURE [dbo].[usp_receivedcomponent_enumerate]
	@poid int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT RC.*, PL.[ipurchaseorder_id], PL.[ipoline_description], PL.[ipoline_contract_date]
		FROM [ireceivedcomponent] RC
		INNER JOIN [ipoline] PL ON PL.[ipoline_id] = RC.[ipoline_id]
		WHERE PL.[ipurchaseorder_id] = @poid
		ORDER BY RC.[ireceivedcomponent_date], RC.[ireceivedcomponent_id];
END
GO

CREATE PROCEDURE [dbo].[usp_section_add]
	@name varchar(255),
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [isection] ([isection_name]) VALUES (@name);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_section_update]
	@id int,
	@name varchar(255)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [isection] SET [isection_name] = @name WHERE [isection_id] = @id;
END
GO

-- Stores a team user's (already encrypted) answer to a security question, replacing an earlier one.
CREATE PROCEDURE [dbo].[usp_securityanswer_set]
	@team_id int,
	@teamuser_id int,
	@securityquestion_id int,
	@answer nvarchar(max)
AS
BEGIN
	SET NOCOUNT ON;
	IF EXISTS (SELECT 1 FROM [securityanswer] WHERE [teamuser_id] = @teamuser_id AND [securityquestion_id] = @securityquestion_id)
		UPDATE [securityanswer] SET [answer] = @answer, [team_id] = @team_id
			WHERE [teamuser_id] = @teamuser_id AND [securityquestion_id] = @securityquestion_id;
	ELSE
		INSERT INTO [securityanswer] ([team_id], [teamuser_id], [securityquestion_id], [answer])
			VALUES (@team_id, @teamuser_id, @securityquestion_id, @answer);
END
GO

CREATE PROCEDURE [dbo].[usp_session_add]
	@name varchar(255),
	@distance real,
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @order int;
	SELECT @order = ISNULL(MAX([isession_order]), 0) + 1 FROM [isession];
	INSERT INTO [isession] ([isession_name], [isession_distance], [isession_order]) VALUES (@name, @distance, @order);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_session_update]
	@id int,
	@name varchar(255),
	@distance real,
	@order real
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [isession] SET [isession_name] = @name, [isession_distance] = @distance, [isession_order] = @order
		WHERE [isession_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_settings_setsetting]
	@key int,
	@value nvarchar(255)
AS
BEGIN
	SET NOCOUNT ON;
	IF EXISTS (SELECT 1 FROM [isettings] WHERE [isettings_key] = @key)
		UPDATE [isettings] SET [isettings_value] = @value WHERE [isettings_key] = @key;
	ELSE
		INSERT INTO [isettings] ([isettings_key], [isettings_value]) VALUES (@key, @value);
END
GO

CREATE PROCEDURE [dbo].[usp_specification_clearallvalues]
	@specification_id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [ispecificationvalues] WHERE [ispecificationname_id] = @specification_id;
END
GO

CREATE PROCEDURE [dbo].[usp_SpecificationNames_add]
	@name varchar(255),
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [ispecificationnames] ([ispecificationnames_name]) VALUES (@name);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_SpecificationNames_update]
	@id int,
	@name varchar(255)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [ispecificationnames] SET [ispecificationnames_name] = @name WHERE [ispecificationnames_id] = @id;
END
GO

CREATE PROCEDURE [dbo].[usp_SpecificationValues_add]
	@specificationname_id int,
	@part_id int,
	@quantity real,
	@nReturnId int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [ispecificationvalues] ([ispecificationname_id], [ipart_id], [ispecificationvalues_quantity])
		VALUES (@specificationname_id, @part_id, @quantity);
	SET @nReturnId = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_SpecificationValues_update]
	@id int,
	@specificationname_Id int,
	@part_id int,
	@quantity real
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [ispecificationvalues]
		SET [ispecificationname_id] = @specificationname_Id, [ipart_id] = @part_id, [ispecificationvalues_quantity] = @quantity
		WHERE [ispecificationvalues_id] = @id;
END
GO

-- The parts of one specification with their quantities.
CREATE PROCEDURE [dbo].[usp_SpecificationValues_enumerate]
	@specification_id int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT SV.[ispecificationvalues_id], SV.[ispecificationname_id], SV.[ipart_id], SV.[ispecificationvalues_quantity],
		P.[ipart_number], P.[ipart_description]
		FROM [ispecificationvalues] SV
		LEFT JOIN [ipart] P ON P.[ipart_id] = SV.[ipart_id]
		WHERE SV.[ispecificationname_id] = @specification_id
		ORDER BY P.[ipart_number];
END
GO

CREATE PROCEDURE [dbo].[usp_subsection_add]
	@section_id int,
	@name nvarchar(255),
	@nReturnID int OUTPUT
AS
BEGIN
	SET NOCOUNT ON;
	INSERT INTO [isubsection] ([isection_id], [isubsection_name]) VALUES (@section_id, @name);
	SET @nReturnID = SCOPE_IDENTITY();
END
GO

CREATE PROCEDURE [dbo].[usp_subsection_update]
	@id int,
	@section_id int,
	@name nvarchar(255)
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE [isubsection] SET [isection_id] = @section_id, [isubsection_name] = @name WHERE [isubsection_id] = @id;
END
GO

-- The subsections of one section (all of them when @section_id is 0), with the section's name.
CREATE PROCEDURE [dbo].[usp_subsection_enumerate]
	@section_id int
AS
BEGIN
	SET NOCOUNT ON;
	SELECT SS.[isubsection_id], SS.[isection_id], SS.[isubsection_name], S.[isection_name]
		FROM [isubsection] SS
		LEFT JOIN [isection] S ON S.[isection_id] = SS.[isection_id]
		WHERE @section_id = 0 OR SS.[isection_id] = @section_id
		ORDER BY SS.[isubsection_name];
END
GO

CREATE PROCEDURE [dbo].[usp_templatecomponent_deleteforcomponent]
	@component_id int
AS
BEGIN
	SET NOCOUNT ON;
	DELETE FROM [ichassistemplatecomponent] WHERE [icomponent_id] = @component_id;
END
GO
