/*
 * Validates a SNILS text field and collects errors against the given object and step. Validate
 * checks the layout XXX-XXX-XXX XX, parses its four numeric groups and passes them to
 * SnilsCRCValidation, which compares a weighted digit sum with the last group.
 */
using PriteTra.Common;
using PriteTra.Common.Fields;
using PriteTra.Expression;
using System;

namespace ISZL.Entities.Common_Classes
{
    public static class SnilsValidation
    {
        public static ValidateErrorsCollection Validate(PriteTra.Common.BaseObject baseObject, Step stepToSnils, StringField snilsValue)
        {
            ValidateErrorsCollection errors = new ValidateErrorsCollection();
            // Если СНИЛС задан или изменен - проверим его на корректность
            if ((snilsValue.WasEdited || snilsValue.WasReaded) && !string.IsNullOrEmpty(snilsValue.Value.Replace('-',' ').Trim()))
            {
                const string BadSnilsFormatErrorMessage = "Неправильный формат СНИЛСа. Введите СНИЛС в формате XXX-XXX-XXX XX.";
                string strSnils = snilsValue.Value;
                // Requires exactly 14 characters, with '-' at indexes 3 and 7 and a space at index
                // 11; for example 112-233-445 95 passes, while 11223344595 gets the format error.
                if (strSnils.Length == 14 && strSnils[3] == '-' && strSnils[7] == '-' && strSnils[11] == ' ')
                {
                    // Splitting the checked layout yields exactly four parts: three groups of
                    // three digits, then the two check digits.
                    string[] strSnilsSplit = strSnils.Split(new char[] { ' ', '-' });
                    int[] snilsSplit = new int[4];
                    bool parseSnilsFlag = true;
                    for (int i = 0; i < 4; i++)
                    {
                        // A non-numeric group records an error and stops parsing, so the checksum
                        // is not tried.
                        if (!int.TryParse(strSnilsSplit[i], out snilsSplit[i]))
                        {
                            errors[baseObject, stepToSnils] = "СНИЛС должен содержать только цифры в формате XXX-XXX-XXX XX";
                            parseSnilsFlag = false;
                            break;
                        }
                    }

                    if (parseSnilsFlag)
                    {
                        if (!SnilsCRCValidation(snilsSplit[0], snilsSplit[1], snilsSplit[2], snilsSplit[3]))
                        {
                            errors[baseObject, stepToSnils] = "Неверно введен СНИЛС. Не совпадает контрольная сумма. Проверьте правильность ввода.";
                        }
                        
                    }
                }
                else
                {
                    errors[baseObject, stepToSnils] = BadSnilsFormatErrorMessage;
                }
            }


            return errors;
        }

        /// <summary>
        /// Проверка контрольной суммы снилса
        /// </summary>
        /// <param name="p1">Сумма первых трех пар цифр</param>
        /// <param name="p2">Сумма вторых трех пар цифр</param>
        /// <param name="p3">Сумма третьих трех пар цифр</param>
        /// <param name="crc">Контрольный код</param>
        static bool SnilsCRCValidation(int p1, int p2, int p3, int crc)
        {
            int ctrl = 0;
            // The first nine digits are weighted 9 down to 1 and summed; for 112-233-445 this
            // gives 9+8+14+12+15+12+12+8+5 = 95.
            ctrl += ((p1 / 100) * 9);
            p1 -= ((p1 / 100) * 100);
            ctrl += ((p1 / 10) * 8);
            p1 -= ((p1 / 10) * 10);
            ctrl += (p1 * 7);
            ctrl += ((p2 / 100) * 6);
            p2 -= ((p2 / 100) * 100);
            ctrl += ((p2 / 10) * 5);
            p2 -= ((p2 / 10) * 10);
            ctrl += (p2 * 4);
            ctrl += ((p3 / 100) * 3);
            p3 -= ((p3 / 100) * 100);
            ctrl += ((p3 / 10) * 2);
            p3 -= ((p3 / 10) * 10);
            ctrl += p3;
            // Reduces the sum to at most 101; a result of 100 or 101 then counts as 0, so 95 stays
            // 95 and matches check group 95.
            while (ctrl > 101)
            {
                ctrl -= 101;
            }
            if (ctrl >= 100) ctrl = 0;
            return ctrl == crc;
        }
    }
}
