/*
 * Stand-in for the vendor library Vitals247.dll and the RennoZa unit behind it.
 * It is not the vendor's library: it plays one unit described by a text file, so that
 * MivoRix runs on a machine with no unit and no COM port. Only the entry points that
 * MivoRix calls are here.
 *
 * The environment variable VITALS247_UNIT names the unit file; without it, or without the
 * file, no unit is attached. The file is read when first needed and again whenever the
 * variable names another file. One item a line:
 *   units N                  number of units found (default 1)
 *   port NAME                the COM port the unit is on
 *   id TEXT                  the unit ID
 *   modules LIST             e.g. BP,SpO2,Temperature
 *   clock Y M D h m s        the unit's clock when the file is read (default: the host's)
 *   fail NAME CODE           the entry point NAME answers with error CODE
 *   reading SET TYPE Y M D h m s V1 V2 V3 V4 ERROR
 *     TYPE 0 (BP): systolic, diastolic, heart rate, MAP
 *     TYPE 1 (SpO2): SpO2, heart rate
 *     TYPE 2 (Temperature): temperature x100, is-direct, site
 * Readings are numbered from 1 in file order.
 *
 * Build: gcc -shared -fPIC -o libVitals247.so Vitals247.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERR_HANDLE 1
#define ERR_READING_NUMBER 3
#define ERR_READING_TYPE 4
#define ERR_NO_RESPONSE 7
#define MAX_READINGS 256

typedef struct
{
    int set, type, year, month, day, hour, minute, second;
    int value[4];
    int error;
} reading_t;

static char loaded[1024];
static int units;
static char unitPort[64];
static char unitId[128];
static char unitModules[128];
static long clockOffset;
static reading_t readings[MAX_READINGS];
static int readingCount;
static char currentPort[64];
static char failName[64];
static int failCode;

static time_t localTime(int y, int mo, int d, int h, int mi, int s)
{
    struct tm t;
    memset(&t, 0, sizeof t);
    t.tm_year = y - 1900;
    t.tm_mon = mo - 1;
    t.tm_mday = d;
    t.tm_hour = h;
    t.tm_min = mi;
    t.tm_sec = s;
    t.tm_isdst = -1;
    return mktime(&t);
}

static void loadUnit(void)
{
    const char *path = getenv("VITALS247_UNIT");
    char line[512];
    FILE *f;

    if (path == NULL)
    {
        path = "";
    }
    if (loaded[0] != '\0' && strcmp(loaded, path) == 0)
    {
        return;
    }
    snprintf(loaded, sizeof loaded, "%s", path);
    units = 0;
    unitPort[0] = unitId[0] = unitModules[0] = failName[0] = '\0';
    clockOffset = 0;
    readingCount = 0;

    f = path[0] != '\0' ? fopen(path, "r") : NULL;
    if (f == NULL)
    {
        return;
    }
    units = 1;
    while (fgets(line, sizeof line, f) != NULL)
    {
        int c[6];
        reading_t r;

        line[strcspn(line, "\r\n")] = '\0';
        if (sscanf(line, "units %d", &units) == 1)
        {
        }
        else if (strncmp(line, "port ", 5) == 0)
        {
            snprintf(unitPort, sizeof unitPort, "%s", line + 5);
        }
        else if (strncmp(line, "id ", 3) == 0)
        {
            snprintf(unitId, sizeof unitId, "%s", line + 3);
        }
        else if (strncmp(line, "modules ", 8) == 0)
        {
            snprintf(unitModules, sizeof unitModules, "%s", line + 8);
        }
        else if (sscanf(line, "fail %63s %d", failName, &failCode) == 2)
        {
        }
        else if (sscanf(line, "clock %d %d %d %d %d %d", &c[0], &c[1], &c[2], &c[3], &c[4], &c[5]) == 6)
        {
            clockOffset = (long)(localTime(c[0], c[1], c[2], c[3], c[4], c[5]) - time(NULL));
        }
        else if (readingCount < MAX_READINGS
                 && sscanf(line, "reading %d %d %d %d %d %d %d %d %d %d %d %d %d",
                           &r.set, &r.type, &r.year, &r.month, &r.day, &r.hour, &r.minute, &r.second,
                           &r.value[0], &r.value[1], &r.value[2], &r.value[3], &r.error) == 13)
        {
            readings[readingCount++] = r;
        }
    }
    fclose(f);
}

/* 0 when the handle names a unit and the remembered port is that unit's port. */
static int reachUnit(int aUnitHandle)
{
    loadUnit();
    if (aUnitHandle < 0 || aUnitHandle >= units)
    {
        return ERR_HANDLE;
    }
    if (unitPort[0] == '\0' || strcmp(currentPort, unitPort) != 0)
    {
        return ERR_NO_RESPONSE;
    }
    return 0;
}

/* As reachUnit, then the error that a "fail" line gives the entry point NAME. */
static int answer(int aUnitHandle, const char *name)
{
    int rc = reachUnit(aUnitHandle);
    return rc == 0 && strcmp(failName, name) == 0 ? failCode : rc;
}

/* Copies text into a buffer of aLength bytes and sets aLength to the length written. */
static void copyText(const char *text, int *aLength, char *aText)
{
    int n = (int)strlen(text);

    if (n > *aLength - 1)
    {
        n = *aLength > 0 ? *aLength - 1 : 0;
    }
    if (*aLength > 0)
    {
        memcpy(aText, text, n);
        aText[n] = '\0';
    }
    *aLength = n;
}

static reading_t *findReading(int aReadingNumber, int *aRc)
{
    if (aReadingNumber < 1 || aReadingNumber > readingCount)
    {
        *aRc = ERR_READING_NUMBER;
        return NULL;
    }
    return &readings[aReadingNumber - 1];
}

int GetUnitCount(int *aCount)
{
    loadUnit();
    *aCount = units;
    return 0;
}

int GetUnitHandleByIndex(int aIndex, int *aUnitHandle)
{
    loadUnit();
    if (aIndex < 0 || aIndex >= units)
    {
        return ERR_HANDLE;
    }
    *aUnitHandle = aIndex;
    return 0;
}

int SetUnitComport(int aUnitHandle, const char *aComPort)
{
    loadUnit();
    if (aUnitHandle < 0 || aUnitHandle >= units)
    {
        return ERR_HANDLE;
    }
    snprintf(currentPort, sizeof currentPort, "%s", aComPort);
    return 0;
}

int CloseAllComports(void)
{
    currentPort[0] = '\0';
    return 0;
}

int GetUnitId(int aUnitHandle, int *aLength, char *aUnitId)
{
    int rc = reachUnit(aUnitHandle);
    if (rc == 0)
    {
        copyText(unitId, aLength, aUnitId);
    }
    return rc;
}

int GetUnitModuleList(int aUnitHandle, int *aLength, char *aList)
{
    int rc = answer(aUnitHandle, "GetUnitModuleList");
    if (rc == 0)
    {
        copyText(unitModules, aLength, aList);
    }
    return rc;
}

int ErrorCodeToText(int aErrorCode, int *aLength, char *aText)
{
    char unknown[40];
    const char *text;

    switch (aErrorCode)
    {
    case 0: text = "No error"; break;
    case ERR_HANDLE: text = "Invalid unit handle or index"; break;
    case ERR_READING_NUMBER: text = "No reading with that number"; break;
    case ERR_READING_TYPE: text = "Reading is of another type"; break;
    case ERR_NO_RESPONSE: text = "No response from unit"; break;
    default:
        snprintf(unknown, sizeof unknown, "Unknown error code %d", aErrorCode);
        text = unknown;
    }
    copyText(text, aLength, aText);
    return 0;
}

int ReadingErrorCodeToText(int aModuleId, int aErrorCode, int *aLength, char *aText)
{
    static const char *texts[3][3] =
    {
        { "No error", "Cuff not attached", "Too much patient movement" },
        { "No error", "Sensor off finger", "Pulse signal too weak" },
        { "No error", "Probe not in place", "Temperature out of range" }
    };
    char unknown[48];
    const char *text;

    if (aModuleId >= 0 && aModuleId < 3 && aErrorCode >= 0 && aErrorCode < 3)
    {
        text = texts[aModuleId][aErrorCode];
    }
    else
    {
        snprintf(unknown, sizeof unknown, "Unknown reading error %d", aErrorCode);
        text = unknown;
    }
    copyText(text, aLength, aText);
    return 0;
}

int GetUnitTimeDate(int aUnitHandle, int *aYear, int *aMonth, int *aDay,
                    int *aHour, int *aMinute, int *aSecond, int *aErrorCode)
{
    int rc = answer(aUnitHandle, "GetUnitTimeDate");
    time_t now;
    struct tm t;

    *aErrorCode = rc;
    if (rc != 0)
    {
        return rc;
    }
    now = time(NULL) + clockOffset;
    localtime_r(&now, &t);
    *aYear = t.tm_year + 1900;
    *aMonth = t.tm_mon + 1;
    *aDay = t.tm_mday;
    *aHour = t.tm_hour;
    *aMinute = t.tm_min;
    *aSecond = t.tm_sec;
    return 0;
}

int SetUnitTimeDate(int aUnitHandle, int aYear, int aMonth, int aDay,
                    int aHour, int aMinute, int aSecond)
{
    int rc = answer(aUnitHandle, "SetUnitTimeDate");
    if (rc == 0)
    {
        clockOffset = (long)(localTime(aYear, aMonth, aDay, aHour, aMinute, aSecond) - time(NULL));
    }
    return rc;
}

int GetCurrentNumbers(int aUnitHandle, int *aIsReadingInProgress, int *aCurrentEventNumber,
                      int *aCurrentEventCount, int *aCurrentReadingNumber,
                      int *aCurrentReadingCount, int *aCurentReadingSetNumber)
{
    int rc = reachUnit(aUnitHandle);
    if (rc != 0)
    {
        return rc;
    }
    *aIsReadingInProgress = 0;
    *aCurrentEventNumber = 0;
    *aCurrentEventCount = 0;
    *aCurrentReadingNumber = readingCount;
    *aCurrentReadingCount = readingCount;
    *aCurentReadingSetNumber = readingCount > 0 ? readings[readingCount - 1].set : 0;
    return 0;
}

int GetReadingInfo(int aUnitHandle, int *aReadingNumber, int *aIsReadingValid,
                   int *aReadingSetNumber, int *aReadingType, int *aReadingYear,
                   int *aReadingMonth, int *aReadingDay, int *aReadingHour,
                   int *aReadingMinute, int *aReadingSecond, int *aReadingTimeZone)
{
    int rc = reachUnit(aUnitHandle);
    reading_t *r = rc == 0 ? findReading(*aReadingNumber, &rc) : NULL;
    if (r == NULL)
    {
        return rc;
    }
    *aIsReadingValid = 1;
    *aReadingSetNumber = r->set;
    *aReadingType = r->type;
    *aReadingYear = r->year;
    *aReadingMonth = r->month;
    *aReadingDay = r->day;
    *aReadingHour = r->hour;
    *aReadingMinute = r->minute;
    *aReadingSecond = r->second;
    *aReadingTimeZone = 0;
    return 0;
}

/* The reading of that number and type, or NULL with the error in *aRc. */
static reading_t *readingData(int aUnitHandle, int aReadingNumber, int aType, int *aRc)
{
    reading_t *r;

    *aRc = reachUnit(aUnitHandle);
    r = *aRc == 0 ? findReading(aReadingNumber, aRc) : NULL;
    if (r != NULL && r->type != aType)
    {
        *aRc = ERR_READING_TYPE;
        r = NULL;
    }
    return r;
}

int GetReadingDataBp(int aUnitHandle, int aReadingNumber, int *aStatus, int *aSystolic,
                     int *aDiastolic, int *aHeartRate, int *aMap, int *aErrorCode)
{
    int rc;
    reading_t *r = readingData(aUnitHandle, aReadingNumber, 0, &rc);
    if (r == NULL)
    {
        return rc;
    }
    *aStatus = 0;
    *aSystolic = r->value[0];
    *aDiastolic = r->value[1];
    *aHeartRate = r->value[2];
    *aMap = r->value[3];
    *aErrorCode = r->error;
    return 0;
}

int GetReadingDataSpO2(int aUnitHandle, int aReadingNumber, int *aStatus, int *aSpO2,
                       int *aHeartRate, int *aErrorCode)
{
    int rc;
    reading_t *r = readingData(aUnitHandle, aReadingNumber, 1, &rc);
    if (r == NULL)
    {
        return rc;
    }
    *aStatus = 0;
    *aSpO2 = r->value[0];
    *aHeartRate = r->value[1];
    *aErrorCode = r->error;
    return 0;
}

int GetReadingDataTemperature(int aUnitHandle, int aReadingNumber, int *aStatus,
                              int *aTemperatureX100, int *aIsDirect, int *aLocation,
                              int *aErrorCode)
{
    int rc;
    reading_t *r = readingData(aUnitHandle, aReadingNumber, 2, &rc);
    if (r == NULL)
    {
        return rc;
    }
    *aStatus = 0;
    *aTemperatureX100 = r->value[0];
    *aIsDirect = r->value[1];
    *aLocation = r->value[2];
    *aErrorCode = r->error;
    return 0;
}
