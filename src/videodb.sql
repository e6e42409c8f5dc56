-- The videodb schema, in T-SQL that SQL Server takes too.
CREATE TABLE loginusers (loginUsername NVARCHAR(50), loginPassword NVARCHAR(50));
CREATE TABLE users (userID NVARCHAR(20), firstName NVARCHAR(50), lastName NVARCHAR(50), email NVARCHAR(100));
CREATE TABLE media (mediaType NVARCHAR(50), mediaTitle NVARCHAR(100), mediaGenre NVARCHAR(50), mediaYear NVARCHAR(4),
    videoSeason NVARCHAR(10), videoSeasonNo NVARCHAR(10), mediaStatus NVARCHAR(50), mediaPlatform NVARCHAR(50));
CREATE TABLE checkouts (userID NVARCHAR(20), mediaType NVARCHAR(50), mediaTitle NVARCHAR(100));
