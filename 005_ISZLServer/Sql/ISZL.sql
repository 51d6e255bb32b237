-- placeholder

-- ==== Imports, part 1: the package loaders' procedures (LoaderFactory's schemes in Import Settings/fileNameSettings.xml) ====
-- ISZLLoader calls a file's procedure with FileID, Worker, x (the file), PackageName, FileName and its preread values
-- (Npgsql names them quoted, so the parameters keep these names' case); the procedure answers through its INOUT refcursor the rows CommonResultHandlers read (import_answer).
-- SchetLoader calls the bulk procedure, sp_SchetIdentify and sp_SchetSearch_PM_DN_facts with FileID, in one transaction.

-- A load's answer: a save-files scheme (MultipleXML) and its one file, the protocol FLK_<file>.XML with the number of rows
-- loaded (to the FLK folder); or, given errors (PR elements), the single-XML FLK with them, which fails the load.
CREATE OR REPLACE FUNCTION import_answer(p_file text, p_loaded integer, p_errors xml DEFAULT NULL)
RETURNS TABLE (IsSaveFilesScheme integer, SaveJobsCount integer, Scheme text, IsSingleXmlFlk boolean, Filename text,
               Content text, CodePage text, TargetDirectory text, ErrorDescrXPath text)
LANGUAGE sql AS $$
    SELECT 1, 1, 'MultipleXML', false, NULL, NULL, NULL, NULL, NULL WHERE p_errors IS NULL
    UNION ALL
    SELECT 0, 0, NULL, p_errors IS NOT NULL, 'FLK_' || p_file || '.XML',
           xmlelement(name "FLK_P", xmlelement(name "FNAME", 'FLK_' || p_file), xmlelement(name "FNAME_I", p_file),
                      xmlelement(name "N_ZAP", p_loaded), p_errors)::text,
           'utf-8', 'FLK', '//PR/COMMENT'
$$;

-- The first insured of the person: by ENP, else by surname, name and birth date.
CREATE OR REPLACE FUNCTION import_insured(p_enp text, p_fam text, p_im text, p_dr timestamp)
RETURNS uuid LANGUAGE sql STABLE AS $$
    SELECT i.insuredid FROM iszl.insured i
    WHERE i.enp = p_enp OR (i.lastname = p_fam AND i.firstname = p_im AND i.birthday = p_dr)
    ORDER BY i._n LIMIT 1
$$;

-- DISP_DIRECT_FILE: ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO, YEAR) and a ZAP per direction (ID_PAC, FAM, IM, OT, DR, ENP).
CREATE OR REPLACE PROCEDURE sp_dispdirectload("FileID" uuid, "Worker" uuid, x xml, "PackageName" text, "FileName" text,
                                              "CodeMo" text DEFAULT NULL, INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_mo uuid;
    v_loaded integer;
BEGIN
    SELECT m.organizationid INTO v_mo FROM iszl.mo m WHERE m.f003mo = "CodeMo" ORDER BY m._n LIMIT 1;
    IF v_mo IS NULL THEN
        OPEN answer FOR SELECT * FROM import_answer("FileName", 0, xmlelement(name "PR", xmlelement(name "OSHIB", 904),
            xmlelement(name "COMMENT", 'Не найдена МО с кодом ' || coalesce("CodeMo", ''))));
        RETURN;
    END IF;
    INSERT INTO iszl.disp_direct_file (_key) VALUES ("FileID");
    INSERT INTO iszl.disp_direct (dispdirectid, id_pac, fam, im, ot, dr, enp, year, filename, creationdate, dispdirectfile, mo, f003mo, insured)
    SELECT gen_random_uuid(), z.id_pac, z.fam, z.im, z.ot, z.dr, z.enp, (xpath('/ZL_LIST/ZGLV/YEAR/text()', x))[1]::text::integer,
           "FileName", localtimestamp, "FileID", v_mo, "CodeMo", import_insured(z.enp, z.fam, z.im, z.dr)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS id_pac text PATH 'ID_PAC', fam text PATH 'FAM', im text PATH 'IM',
                  ot text PATH 'OT', dr timestamp PATH 'DR', enp text PATH 'ENP') z;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    OPEN answer FOR SELECT * FROM import_answer("FileName", v_loaded);
END
$$;

-- DISP_DIRECT_FACT_FILE: ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO, YEAR, MONTH) and a ZAP per fact (FAM, IM, OT, DR, ENP,
-- DATE_1, DATE_2); a fact belongs to the person's (the insured's) latest direction of the year.
CREATE OR REPLACE PROCEDURE sp_dispdirectfactload("FileID" uuid, "Worker" uuid, x xml, "PackageName" text, "FileName" text,
                                                  INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_mo text := (xpath('/ZL_LIST/ZGLV/CODE_MO/text()', x))[1]::text;
    v_year integer := (xpath('/ZL_LIST/ZGLV/YEAR/text()', x))[1]::text::integer;
    v_loaded integer;
BEGIN
    INSERT INTO iszl.disp_direct_fact_file (fileid, name, filename, version, year, month, receiveddate, createdatetime, worker)
    VALUES ("FileID", "FileName", "FileName", (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text, v_year::text,
            (xpath('/ZL_LIST/ZGLV/MONTH/text()', x))[1]::text::integer, localtimestamp, localtimestamp, "Worker");
    INSERT INTO iszl.disp_direct_fact (dispdirectfactid, datebegin, dateend, fam, im, ot, dr, enp, code_mo, lpumain, year,
                                       creationdate, dispdirectfactfile, dispdirect, insured)
    SELECT gen_random_uuid(), z.date_1, z.date_2, z.fam, z.im, z.ot, z.dr, z.enp, v_mo, v_mo, v_year, localtimestamp, "FileID",
           d.dispdirectid, i.insured
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS fam text PATH 'FAM', im text PATH 'IM', ot text PATH 'OT', dr timestamp PATH 'DR',
                  enp text PATH 'ENP', date_1 timestamp PATH 'DATE_1', date_2 timestamp PATH 'DATE_2') z
    CROSS JOIN LATERAL (SELECT import_insured(z.enp, z.fam, z.im, z.dr) AS insured) i
    LEFT JOIN LATERAL (SELECT dd.dispdirectid FROM iszl.disp_direct dd
                       WHERE dd.year = v_year AND (dd.insured = i.insured OR dd.enp = z.enp OR (dd.fam = z.fam AND dd.im = z.im AND dd.dr = z.dr))
                       ORDER BY dd._n DESC LIMIT 1) d ON true;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    UPDATE iszl.disp_direct dd SET dispdirectfactfile = "FileID", dispdirectfactlink = f.dispdirectfactid
    FROM iszl.disp_direct_fact f WHERE f.dispdirectfactfile = "FileID" AND f.dispdirect = dd.dispdirectid;
    OPEN answer FOR SELECT * FROM import_answer("FileName", v_loaded);
END
$$;

-- APPEAL_TO_CALL_CENTER: ZL_LIST of ZGLV (VERSION, FILENAME, CODE: the sending MO's or SMO's code) and a ZAP per appeal
-- (TEXT, PHONE, EMAIL, ADR). An appeal is numbered as AppealSaveHolder numbers a saved one: <code>_<yyMMdd>_<n>, n of
-- the sequence COMMON_GEN_NUMBERS keeps for the code and year (the store's counters, public._counters).
CREATE OR REPLACE PROCEDURE sp_appealload("FileID" uuid, "Worker" uuid, x xml, "PackageName" text, "FileName" text,
                                          INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_code text := (xpath('/ZL_LIST/ZGLV/CODE/text()', x))[1]::text;
    v_created timestamp := localtimestamp;
    v_org uuid;
    v_n bigint;
    v_loaded integer := 0;
    z record;
BEGIN
    SELECT o.organizationid INTO v_org FROM (SELECT s.organizationid, s.code FROM iszl.smo s
                                             UNION ALL SELECT m.organizationid, m.code FROM iszl.mo m) o WHERE o.code = v_code LIMIT 1;
    IF v_org IS NULL THEN
        OPEN answer FOR SELECT * FROM import_answer("FileName", 0, xmlelement(name "PR", xmlelement(name "OSHIB", 904),
            xmlelement(name "COMMENT", 'Не найдена организация с кодом ' || coalesce(v_code, ''))));
        RETURN;
    END IF;
    CREATE TABLE IF NOT EXISTS public._counters (name text PRIMARY KEY, last bigint NOT NULL);
    FOR z IN SELECT * FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS text text PATH 'TEXT', phone text PATH 'PHONE',
                                    email text PATH 'EMAIL', adr text PATH 'ADR') LOOP
        INSERT INTO public._counters AS c (name, last)
        VALUES ('ISZL.APPEAL_TO_CALL_CENTER.#Number' || v_code || extract(year FROM v_created)::integer, 1)
        ON CONFLICT (name) DO UPDATE SET last = c.last + 1 RETURNING c.last INTO v_n;
        INSERT INTO iszl.appeal_to_call_center (appealtocallcenterid, number, datetimecreate, dataplan, text, phone, email, adr,
                                                organization, organizationid, status, how, deleted)
        VALUES (gen_random_uuid(), v_code || '_' || to_char(v_created, 'YYMMDD') || '_' || v_n, v_created, v_created + interval '1 day',
                z.text, z.phone, z.email, z.adr, v_org, v_org, 1, 0, false);
        v_loaded := v_loaded + 1;
    END LOOP;
    OPEN answer FOR SELECT * FROM import_answer("FileName", v_loaded);
END
$$;

-- SCHET_FILE (bulk): the bill file HM<MCOD>_<n>.XML, ZL_LIST of ZGLV (VERSION, FILENAME), SCHET (CODE, CODE_MO, YEAR, MONTH,
-- NSCHET, DSCHET, PLAT), a ZAP per person (N_ZAP, FAM, IM, OT, DR, ENP, NPOLIS) and a SLUCH per case (N_ZAP, IDCASE, DATE_1,
-- DATE_2, DS1), imported into idb.hm_zglv, hm_schet, hm_zap, hm_sluch (Import Settings/hm.xml) in the load's transaction.
CREATE OR REPLACE PROCEDURE sp_schetload("FileID" uuid)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_schet uuid := gen_random_uuid();
BEGIN
    INSERT INTO iszl.schet (schetid, version, filename, code, code_mo, year, month, nschet, dschet, plat, receiveddate, schetfile)
    SELECT v_schet, g->>'version', g->>'filename', s->>'code', s->>'code_mo', (s->>'year')::integer, (s->>'month')::integer,
           s->>'nschet', (s->>'dschet')::timestamp, s->>'plat', localtimestamp, "FileID"
    FROM (SELECT to_jsonb(t) g FROM idb.hm_zglv t) h, (SELECT to_jsonb(t) s FROM idb.hm_schet t) b;
    UPDATE iszl.schet_file f SET schet = v_schet WHERE f.fileid = "FileID";
    INSERT INTO iszl.schet_zap (schetzapid, n_zap, fam, im, ot, dr, enp, npolis, schet)
    SELECT gen_random_uuid(), (z->>'n_zap')::integer, z->>'fam', z->>'im', z->>'ot', (z->>'dr')::timestamp, z->>'enp', z->>'npolis', v_schet
    FROM (SELECT to_jsonb(t) z FROM idb.hm_zap t) a;
    INSERT INTO iszl.schet_sluch (schetsluchid, idcase, date_1, date_2, ds1, schetzap)
    SELECT gen_random_uuid(), (c->>'idcase')::bigint, (c->>'date_1')::timestamp, (c->>'date_2')::timestamp, c->>'ds1', z.schetzapid
    FROM (SELECT to_jsonb(t) c FROM idb.hm_sluch t) a JOIN iszl.schet_zap z ON z.schet = v_schet AND z.n_zap = (c->>'n_zap')::integer;
END
$$;

-- The bill's persons (SCHET_ZAP) get their insured.
CREATE OR REPLACE PROCEDURE sp_schetidentify("FileID" uuid)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE iszl.schet_zap z SET insured = import_insured(z.enp, z.fam, z.im, z.dr)
    FROM iszl.schet s WHERE z.schet = s.schetid AND s.schetfile = "FileID";
END
$$;

-- The check-up (PM) facts of the year and the dispensary-observation (DN) facts of the bill's persons get the person's case.
CREATE OR REPLACE PROCEDURE sp_schetsearch_pm_dn_facts("FileID" uuid)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE iszl.disp_direct_fact f SET schetsluch = c.schetsluchid, nschet = s.nschet
    FROM iszl.schet s JOIN iszl.schet_zap z ON z.schet = s.schetid JOIN iszl.schet_sluch c ON c.schetzap = z.schetzapid
    WHERE s.schetfile = "FileID" AND f.insured = z.insured AND f.year = s.year AND f.schetsluch IS NULL;
    UPDATE iszl.dn_fact f SET schetsluch = c.schetsluchid
    FROM iszl.schet s JOIN iszl.schet_zap z ON z.schet = s.schetid JOIN iszl.schet_sluch c ON c.schetzap = z.schetzapid
    WHERE s.schetfile = "FileID" AND f.insured = z.insured AND f.schetsluch IS NULL;
END
$$;
-- ==== end of imports, part 1 ====
