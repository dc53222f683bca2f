CREATE TABLE cashSort (csCode VARCHAR(10), csName VARCHAR(50));
CREATE TABLE cashKindUser (cskKind VARCHAR(10), cskUser VARCHAR(20), csCode VARCHAR(10));
CREATE TABLE cashAdd (csmYear INT, csmNo INT, cnPhase VARCHAR(1));
CREATE TABLE cashReduce (csmYear INT, csmNo INT, cnPhase VARCHAR(1));
CREATE TABLE cash1Add (csmYear INT, csmNo INT, cnPhase VARCHAR(1));
CREATE TABLE cash1Reduce (csmYear INT, csmNo INT, cnPhase VARCHAR(1));
