using System.Collections.Generic;

/// <summary>
/// Finds entities by ID so telegrams can be addressed by number. A later entity registered under
/// an ID already in use replaces the earlier one (a new fight's roles take the IDs of the last
/// fight's).
/// </summary>
public class EntityManager
{
    private static EntityManager instance;

    private Dictionary<int, BaseGameEntity> m_EntityMap = new Dictionary<int, BaseGameEntity>();

    public static EntityManager Instance()
    {
        if (instance == null)
        {
            instance = new EntityManager();
        }
        return instance;
    }

    public void RegisterEntity(BaseGameEntity entity)
    {
        m_EntityMap[entity.ID()] = entity;
    }

    /// <summary>
    /// Null when no entity has the ID, or when it has been destroyed since.
    /// </summary>
    public BaseGameEntity GetEntityFromID(int id)
    {
        BaseGameEntity entity;
        if (m_EntityMap.TryGetValue(id, out entity) && entity != null)
        {
            return entity;
        }
        return null;
    }
}
