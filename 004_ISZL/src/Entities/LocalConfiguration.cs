/*
 * Static accessors for per-user and per-installation settings. Properties tied to the user read
 * the current user from ParametersHolder on every call and walk its Branch or Organization,
 * returning null at any missing link. The regional fund, the territorial flag and the default
 * city, region and street are looked up once and kept in static fields. Each of these fields
 * starts out pointing at the shared sentinel obj, so a null result is cached as well. GetDateTime
 * keeps a client-side clock that advances by the tick counter and resynchronises with the server.
 */
using System;
using PriteTra.Processes;
using PriteTra.Common;
using PriteTra.Entities;
using System.IO;
using Path = PriteTra.Expression.Path; // not System.IO.Path
using System.Configuration;
using PriteTra.Common.Holders;
using PriteTra.Expression;
using ISZL.Processes;
namespace ISZL.Entities
{
  /// <summary>
  /// Конфигурация Сервера страхового реестра ОМС
  /// </summary>
  public static class LocalConfiguration
  {
    /// <summary>
    /// Sentinel meaning "not loaded yet". Cache fields are compared with it by reference, so a
    /// loaded null is told apart from not loaded.
    /// </summary>
    static object obj = new object();
    /// <summary>
    /// Филиал СМО к которой привязан пользователь
    /// </summary>
    public static BRANCH Branch{
      get{
        USERS user = (USERS)ParametersHolder.CurrentHolder.GetCurrentUser();
        // A branch without an F003Mo is treated as no branch.
        if(user?.Branch == null || user.Branch.F003Mo == null)
          return null;
        return user.Branch;
      }
    }

    /// <summary>
    /// Головная МО СМО к которой привязан пользователь ( в настоящее время не используется вместо F3MO из Branch)
    /// </summary>
    public static F003_MO LpuMain{
      get{
        USERS user = ParametersHolder.CurrentHolder.GetCurrentUser() as USERS;
        F003_MO LpuMain = user?.Branch?.F003Mo;
        // Falls back to the MO organization's F003Mo when the user has no branch or the branch has
        // none.
        if(LpuMain == null)
          LpuMain = (user?.Organization as MO)?.F003Mo;
        return LpuMain;
      }
    }
    
    /// <summary>
    /// Код СМО к которой привязан пользователь
    /// </summary>
    public static F002_SMO Smo{
      get{
        USERS user = ParametersHolder.CurrentHolder.GetCurrentUser() as USERS;
        return (user?.Organization as SMO)?.GetAttribute(SMO.sipF_002_Smo) as F002_SMO;
      }
    }

    /// <summary>
    /// Код МО к которой привязан пользователь
    /// </summary>
    public static F003_MO Mo{
      get{
        USERS user = ParametersHolder.CurrentHolder.GetCurrentUser() as USERS;
        return (user?.Organization as MO)?.F003Mo;
      }
    }

    private static object tfoms = obj;
    /// <summary>
    /// ТФОМС к которой привязан пользователь
    /// </summary>
    public static F001_TFOMS TFomsOfCurrentUser{
      get{
        USERS user = ParametersHolder.CurrentHolder.GetCurrentUser() as USERS;
        return (user?.Organization as FOND)?.GetAttribute(FOND.sipF_001_Tfoms) as F001_TFOMS;
      }
    }

    public static FOND TFomsRegional{
      get{
        // The server is asked only once; later calls reuse the cached result even if it was null
        // or not a FOND.
        if (tfoms == obj){
          tfoms = ServerConfigurationProcess.Run("TFomsRegional");
        }
        return tfoms as FOND;
      }
    }
    
    /// <summary>
    /// Головное учреждение ограничения по данным которого установлены у текущего пользователя
    /// </summary>
    public static ORGANIZATION Organization
    {
      get { return (ParametersHolder.CurrentHolder.GetCurrentUser() as USERS)?.Organization; }
    }

    private static object city = obj;
    /// <summary>
    /// Город по умолчанию
    /// </summary>
    public static CITY DefaultCity{
      get{
        if (city == obj)
        {
          // Set to null before querying, so a missing setting or a failed match is also cached and
          // the query is not repeated.
          city = null;
          string cityName = System.Configuration.ConfigurationManager.AppSettings["DefaultCityName"];
          if (!string.IsNullOrEmpty(cityName))
          {
            Query query = new Query("ISZL.CITY", new Criterion(CITY.siaName, new ConstOperand(cityName)));
            query.ReturnAttributes = new PathsCollection(Step.All);
            query.ReturnAttributes.Add(new Path(CITY.sipCountry, BaseObject.SSDisplayName));
            query.ReturnAttributes.Add(new Path(CITY.sipRegion, BaseObject.SSDisplayName));
            query.ReturnAttributes.Add(new Path(CITY.sipRegion, REGION.sipCountry));
            query.ReturnAttributes.Add(new Path(CITY.sipRajon, BaseObject.SSDisplayName));

            QueryResult qr = query.Run();
            // Only a unique match is kept; zero matches, or several cities with that name, leave
            // the default null.
            if (qr.Count == 1){
              city = qr[0];
            }
          }
        }
        // Hands out the result of Clone on the cached object rather than the cached instance
        // itself.
        return city != null ? (CITY)((BaseObject)city).Clone() : null;
      }
    }

    private static object region = obj;
    /// <summary>
    /// Регион по умолчанию
    /// </summary>
    public static REGION DefaultRegion
    {
      get
      {
        if (region == obj)
        {
          // Same pattern as DefaultCity: a missing setting or a non-unique match caches null.
          region = null;
          string regionName = System.Configuration.ConfigurationManager.AppSettings["DefaultRegionName"];
          if (!string.IsNullOrEmpty(regionName))
          {
            Query query = new Query("ISZL.REGION", new Criterion(REGION.siaName, new ConstOperand(regionName)));
            query.ReturnAttributes = new PathsCollection(Step.All);
            query.ReturnAttributes.Add(new Path(REGION.sipCountry, BaseObject.SSDisplayName));
            QueryResult qr = query.Run();
            if (qr.Count == 1)
            {
              region = qr[0];
            }
          }
        }
        return region != null ? (REGION)((BaseObject)region).Clone() : null;
      }
    }

    private static object street = obj;
    /// <summary>
    /// Улица по умолчанию
    /// </summary>
    public static STREET DefaultStreet
    {
      get
      {
        if (street == obj)
        {
          // Same pattern again; the setting read is DefaultStreetName, and only a single matching
          // street is kept.
          street = null;
          string regionName = System.Configuration.ConfigurationManager.AppSettings["DefaultStreetName"];
          if (!string.IsNullOrEmpty(regionName))
          {
            Query query = new Query("ISZL.STREET", new Criterion(STREET.siaName, new ConstOperand(regionName)));
            query.ReturnAttributes = new PathsCollection(Step.All);
            QueryResult qr = query.Run();
            if (qr.Count == 1)
            {
              street = qr[0];
            }
          }
        }
        return street != null ? (STREET)((BaseObject)street).Clone() : null;
      }
    }

    private static DateTime _date;
    private static long _tick;
    private static object lockObj = new object();
    /// <summary>
    /// Возвращает дату-время на сервере.
    /// </summary>
    public static DateTime GetDateTime(){
      // On the server the local clock is the server clock, so no lock and no round trip are
      // needed.
      if (Starter.CurrentStarter.IsServerSide){
        return DateTime.Now;
      }

      lock (lockObj){		// Блокировка вычислений _date
        // Cast to uint so the negative TickCount values seen after about 24.9 days of uptime
        // become large positive counts.
        uint currTick = (uint)Environment.TickCount;
        // Resynchronise with the server on the first call (_tick is 0), when the counter has
        // wrapped below the last reading, or when the elapsed time would move the date onto
        // another day of month. Otherwise the time is extrapolated locally.
        if (_tick == 0 || _tick > currTick || _date.Day != _date.AddMilliseconds(currTick - _tick).Day){
          _date = (DateTime)ServerConfigurationProcess.Run("GetDateTime");
        }else{
          // Example: last tick 1000 and current tick 61000 give 60000 ms, so _date moves forward
          // one minute.
          _date = _date.AddMilliseconds((uint)(currTick - _tick));
        }
        // Stored after either branch, so the next call measures elapsed time from this reading.
        _tick = currTick;
        return _date;
      }
    }

    private static object terr = obj;
    /// <summary>
    /// Признак, территориальная система или страховая.
    /// </summary>
    public static bool Territorial
    {
      get
      {
        if (terr == obj){
          terr = ServerConfigurationProcess.Run("Territorial");
        }

        bool result;
        // True only when the cached value's text parses as a boolean true, such as "True"; null,
        // "1" or any unparsable text gives false.
        return terr != null && Boolean.TryParse(terr.ToString(), out result) && result;
      }
    }

    /// <summary>
    /// Текущий пользователь
    /// </summary>
    public static USERS CurrentUser
    {
      get
      {
        return (USERS)ParametersHolder.CurrentHolder.GetCurrentUser();
      }
    }

    /// <summary>
    /// Текущая должность пользователя
    /// </summary>
    public static POST CurrentPost
    {
      get
      {
        USERS user = CurrentUser;
        if (user != null){
          POST post = user.Post;
          // The post counts only when its MO, taken from the division's branch or else from the
          // division itself, equals the user's branch MO; otherwise the result is null.
          if (post != null &&
              user.Branch != null &&
              BaseObject.Equals(post.Division?.Branch?.F003Mo ?? post.Division?.F003Mo, user.Branch.F003Mo)){
            return post;
          }
        }
        return null;
      }
    }

    /// <summary>
    ///  текущий работник.
    /// </summary>
    public static WORKER CurrentWorker
    {
      get
      {
        POST post = CurrentPost;
        if (post != null)
        {
          // Replaces the post's fetch list so that Fetch loads just the Worker reference before it
          // is read.
          post.FetchAttributes = new PathsCollection();
          post.FetchAttributes.Add(new Path(POST.sipWorker));
          post.Fetch();
          return post.Worker;
        }
        return null;
      }
    }

  }
}
