-- placeholder

-- ==== RabbitMQ packets (the import settings' verificationRabbitPatterns; RabbitReceivePacketHolder) ====
-- Each takes the packet as x and answers isok (false: refused, answer holding <ERRORS><ERR><CODE/><COMMENT/></ERR></ERRORS>)
-- and answer (on success the answer sent back, or null for the plain OK).

-- CANCEL_HOSPITALISATION_REFERRAL: the referral of the packet's number gets a cancellation (its date, reason and source).
CREATE OR REPLACE PROCEDURE iszl.load_cancel_hospitalisation_referral(x xml, INOUT isok boolean DEFAULT NULL, INOUT answer text DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    num text := (xpath('/CANCEL_HOSPITALISATION_REFERRAL/REFERRAL_NUMBER/text()', x))[1]::text;
    referral uuid;
    cancel uuid := gen_random_uuid();
BEGIN
    SELECT hospitalizationreferralid INTO referral FROM iszl.hospitalization_referral WHERE referral_number = num;
    IF referral IS NULL THEN
        isok := false;
        answer := xmlelement(name "ERRORS", xmlelement(name "ERR", xmlelement(name "CODE", 400),
            xmlelement(name "COMMENT", 'Не найдено направление на госпитализацию ' || num)))::text;
        RETURN;
    END IF;
    INSERT INTO iszl.cancel_hospitalization_referral (cancelhospitalizationreferralid, referral_number, date_cancel, reason, cancel_source, hospitalizationreferral)
    VALUES (cancel, num, (xpath('/CANCEL_HOSPITALISATION_REFERRAL/DATE_CANCEL/text()', x))[1]::text::timestamp,
        (xpath('/CANCEL_HOSPITALISATION_REFERRAL/REASON/text()', x))[1]::text::integer,
        (xpath('/CANCEL_HOSPITALISATION_REFERRAL/CANCEL_SOURCE/text()', x))[1]::text::integer, referral);
    UPDATE iszl.hospitalization_referral SET cancelhospitalizationreferral = cancel WHERE hospitalizationreferralid = referral;
    isok := true;
END $$;
-- ==== end of the RabbitMQ packets ====
