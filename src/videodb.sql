-- The videodb schema, in T-SQL that SQL Server takes too.
CREATE TABLE loginusers (loginUsername NVARCHAR(50), loginPassword NVARCHAR(50));
