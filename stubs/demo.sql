-- Stand-in for the sign-in service's data: the demo logons' live blocks and their rights.
INSERT INTO ZZLIVEBLOCK VALUES ('DEMO', 'ADMIN', 'en'), ('GUEST', 'GUEST', 'en');
INSERT INTO ZZDOCSRIGHT VALUES ('UID02119C', 'ADMIN', 'ACCESS'), ('UID02119C', 'ADMIN', 'ADDNEW'), ('UID02119C', 'ADMIN', 'UPDATE'),
  ('UID02119C', 'ADMIN', 'DELETE'), ('UID02119C', 'ADMIN', 'SECURITY_CODE'), ('UID02119C', 'GUEST', 'ACCESS');
