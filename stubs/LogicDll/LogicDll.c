/* Stand-in for the native battle library "LogicDll" that LogicDllInterface.cs imports (66 functions,
 * Cdecl, by position). It keeps what the client adds (warriors, skills, formulas, restraints, weather)
 * and plays a plain battle from it: each round the warriors move toward the nearest enemy and attack
 * it, a requested or queued skill is cast when the side has the morale, the dead drop out, and the
 * side left standing (or, at the round limit, the side with more of its troops left) wins.
 * Warrior ids: red 0.., blue 10000.., neutral 20000.. (EWarriorIDRange). Built by build.sh with g++. */
#include <string.h>
#include <math.h>

#define API extern "C"
#define MAXW 64
#define MAXS 3
#define MAXACT 512
#define MAXTGT 64
#define MAXTAB 512
#define MAXCAST 256
#define ID_RANGE 10000

/* SCBattleResult.ActionType as the protocol numbers it */
enum { AT_Format = 0, AT_Move = 1, AT_Attack = 2, AT_SkillCast = 3, AT_Dead = 4, AT_Cure = 5, AT_Win = 6,
       AT_PKStart = 7, AT_PKEnd = 8, AT_Passive = 9, AT_EquipPlace = 10, AT_EquipTrigger = 11,
       AT_EquipEffect = 12, AT_Idle = 13 };
/* EDamageType as the client numbers it */
enum { DT_Hand2Hand = 0, DT_Sheji = 1, DT_FirstSkill = 10, DT_AfterFirstSkill = 30 };
/* EMiliType: archers shoot from afar */
enum { MT_GongBing = 2 };
/* ESkillTypeBit */
enum { STB_Strenthen = 1, STB_Weaken = 2 };
/* EDllRunMode */
enum { RM_MANUAL = 1 };

struct Warrior {
    int used, side, gid, skill, mili, zhanfa, nation, csvid, level, prio, gender, ability, created, dead;
    float force, intel, hp, hpInit, morale, x, y, range, speed, dirx, diry, baseForce, baseIntel;
    int passives[8], npass;
};
struct SkillDesc { int used, id, weather, exType, exCond, target, display, dmgType, type, range, life;
                   float needMoral, speed, cure, dmg1, dmg2, forceEff, intelEff; };
struct Cond { int id; float begin, end, step, base, stepValue; };
struct Target { int skillIndex, id; float value; };
struct Action { int wid, type, value; float x, y; int ntgt; Target tgt[MAXTGT]; };
struct Cast { int frame, caster; };

static Warrior g_w[MAXS][MAXW];
static int g_count[MAXS];
static SkillDesc g_skills[MAXTAB][2];
static int g_nskills;
static Cond g_conds[MAXTAB];
static int g_nconds;
static float g_restraint[3][3];
static float g_tech[2][3];
static float g_defForceCoef, g_hpTroopsCoef = 1, g_h2hRadius, g_archerRadius, g_moralIncrease;
static int g_weatherIds[MAXTAB], g_nweather, g_curWeather;
static float g_zhanfaSpeed[MAXTAB];
static float g_morale[MAXS];
static int g_drums[MAXS], g_manual[MAXS], g_zhanliLevel[MAXS], g_opened[2];
static Cast g_queued[MAXS][MAXCAST], g_done[MAXS][MAXCAST];
static int g_nqueued[MAXS], g_ndone[MAXS];
static Action g_act[MAXACT];
static int g_nact;
static int g_round, g_finished, g_redWin, g_limitRound, g_runMode, g_fps = 4, g_equipId, g_neutralBelong;
static unsigned int g_rand;

static Warrior *byGid(int gid) {
    if (gid < 0) return 0;
    int s = gid / ID_RANGE, i = gid % ID_RANGE;
    if (s >= MAXS || i >= g_count[s] || !g_w[s][i].used) return 0;
    return &g_w[s][i];
}
static SkillDesc *skillOf(int id, int idx) {
    for (int i = 0; i < g_nskills; ++i)
        if (g_skills[i][idx].used && g_skills[i][idx].id == id) return &g_skills[i][idx];
    return 0;
}
static unsigned int nextRand() { g_rand = g_rand * 1103515245u + 12345u; return (g_rand >> 16) & 0x7fff; }
static float dist(Warrior *a, Warrior *b) { return sqrtf((a->x - b->x) * (a->x - b->x) + (a->y - b->y) * (a->y - b->y)); }
static int enemyOf(int side) { return side == 0 ? 1 : 0; }

static Action *newAction(int wid, int type, int value, float x, float y) {
    if (g_nact >= MAXACT) return 0;
    Action *a = &g_act[g_nact++];
    a->wid = wid; a->type = type; a->value = value; a->x = x; a->y = y; a->ntgt = 0;
    return a;
}
static void addTarget(Action *a, int skillIndex, int id, float v) {
    if (!a || a->ntgt >= MAXTGT) return;
    a->tgt[a->ntgt].skillIndex = skillIndex; a->tgt[a->ntgt].id = id; a->tgt[a->ntgt].value = v; a->ntgt++;
}
static Warrior *nearestEnemy(Warrior *w) {
    Warrior *best = 0; float bd = 1e30f;
    int es = enemyOf(w->side);
    for (int i = 0; i < g_count[es]; ++i) {
        Warrior *e = &g_w[es][i];
        if (!e->used || e->dead) continue;
        float d = dist(w, e);
        if (d < bd) { bd = d; best = e; }
    }
    return best;
}
static float hpLeft(int side) {
    float hp = 0, init = 0;
    for (int i = 0; i < g_count[side]; ++i) { hp += g_w[side][i].hp > 0 ? g_w[side][i].hp : 0; init += g_w[side][i].hpInit; }
    return init > 0 ? hp / init : 0;
}
static int aliveCount(int side) {
    int n = 0;
    for (int i = 0; i < g_count[side]; ++i) if (g_w[side][i].used && !g_w[side][i].dead) ++n;
    return n;
}
/* the skill condition row scales a caster's number; without one the number counts a hundredth */
static float condCoef(int cond, float p) {
    for (int i = 0; i < g_nconds; ++i) {
        Cond *c = &g_conds[i];
        if (c->id == cond && p >= c->begin && p < c->end)
            return c->base + (c->step > 0 ? floorf((p - c->begin) / c->step) : 0) * c->stepValue;
    }
    return p / 100.0f;
}
static float skillDamage(SkillDesc *s, float p) { return s->dmg1 + s->dmg2 * condCoef(s->exCond, p); }
static float skillCure(SkillDesc *s, float intel) { return s->cure * (1.0f + intel / 100.0f); }
static float exParam(SkillDesc *s, Warrior *w) {
    switch (s->exType) {
    case 1: case 11: return w->intel;
    case 2: case 12: return w->force;
    case 3: case 13: return w->hp;
    default: return w->intel;
    }
}

static void kill(Warrior *v, int killer) {
    if (v->dead || v->hp > 0) return;
    v->dead = 1; v->hp = 0;
    newAction(v->gid, AT_Dead, killer, v->x, v->y);
}
static void hurt(Warrior *v, float dmg, int by) {
    v->hp -= dmg;
    if (v->hp <= 0) kill(v, by);
}

/* one skill of caster w; returns 0 when the side lacks the morale */
static int castSkill(Warrior *w) {
    SkillDesc *s0 = skillOf(w->skill, 0);
    if (!s0 || w->dead) return 0;
    if (g_morale[w->side] < s0->needMoral) return 0;
    g_morale[w->side] -= s0->needMoral;
    if (g_ndone[w->side] < MAXCAST) { g_done[w->side][g_ndone[w->side]].frame = g_round; g_done[w->side][g_ndone[w->side]++].caster = w->gid; }
    Action *cast = newAction(w->gid, AT_SkillCast, w->skill, w->x, w->y);
    Warrior *center = nearestEnemy(w);
    for (int idx = 0; idx < 2; ++idx) {
        SkillDesc *s = skillOf(w->skill, idx);
        if (!s || (idx == 1 && s->type == 0)) continue;
        if (s->weather) g_curWeather = s->weather;
        int own = s->cure > 0 || (s->type & STB_Strenthen);
        int side = own ? w->side : enemyOf(w->side);
        Action *hit = 0;
        for (int i = 0; i < g_count[side]; ++i) {
            Warrior *t = &g_w[side][i];
            if (!t->used || t->dead) continue;
            if (!own && center && t != center && (s->range <= 0 || dist(t, center) > s->range)) continue;
            float v = 0;
            if (s->type & (STB_Strenthen | STB_Weaken)) {
                if (s->forceEff != 0) t->force *= s->forceEff;
                if (s->intelEff != 0) t->intel *= s->intelEff;
            }
            if (s->cure > 0) {
                v = skillCure(s, w->intel);
                if (t->hp + v > t->hpInit) v = t->hpInit - t->hp;
                t->hp += v;
                if (!hit) hit = newAction(w->gid, AT_Cure, w->skill, w->x, w->y);
                addTarget(hit, idx, t->gid, v);
            } else if (!own) {
                v = skillDamage(s, exParam(s, w));
                if (v > 0) {
                    int dt = (s->dmgType > DT_FirstSkill && s->dmgType < DT_AfterFirstSkill) ? s->dmgType : DT_FirstSkill + 1;
                    if (!hit) hit = newAction(w->gid, AT_Attack, dt, w->x, w->y);
                    addTarget(hit, idx, t->gid, -v);
                }
            }
            addTarget(cast, idx, t->gid, v);
        }
        if (hit && hit->type == AT_Attack)
            for (int j = 0; j < hit->ntgt; ++j) { Warrior *t = byGid(hit->tgt[j].id); if (t) hurt(t, -hit->tgt[j].value, w->gid); }
    }
    return 1;
}

static void fightStep(Warrior *w) {
    Warrior *e = nearestEnemy(w);
    if (!e) return;
    float d = dist(w, e);
    w->dirx = d > 0 ? (e->x - w->x) / d : 0; w->diry = d > 0 ? (e->y - w->y) / d : 0;
    float range = w->range > 0 ? w->range : (w->mili == MT_GongBing ? (g_archerRadius > 0 ? g_archerRadius : 30) : (g_h2hRadius > 0 ? g_h2hRadius : 5));
    if (d > range) {
        float sp = w->speed > 0 ? w->speed : (w->zhanfa >= 0 && w->zhanfa < MAXTAB && g_zhanfaSpeed[w->zhanfa] > 0 ? g_zhanfaSpeed[w->zhanfa] : 8);
        float step = d - range < sp ? d - range : sp;
        w->x += w->dirx * step; w->y += w->diry * step;
        newAction(w->gid, AT_Move, 0, w->x, w->y);
        return;
    }
    float coef = 1;
    if (w->mili >= 0 && w->mili < 3 && e->mili >= 0 && e->mili < 3 && g_restraint[w->mili][e->mili] > 0) coef = g_restraint[w->mili][e->mili];
    if (w->side < 2 && w->mili >= 0 && w->mili < 3 && g_tech[w->side][w->mili] > 0) coef *= g_tech[w->side][w->mili];
    float dmg = w->force * coef - e->force * g_defForceCoef;
    if (dmg < 1) dmg = 1;
    dmg *= 0.9f + (nextRand() % 21) / 100.0f;
    Action *a = newAction(w->gid, AT_Attack, w->mili == MT_GongBing ? DT_Sheji : DT_Hand2Hand, w->x, w->y);
    addTarget(a, 0, e->gid, -dmg);
    hurt(e, dmg, w->gid);
}

static void finish(int redWin) {
    g_finished = 1; g_redWin = redWin;
    int s = redWin ? 0 : 1;
    for (int i = 0; i < g_count[s]; ++i)
        if (g_w[s][i].used && !g_w[s][i].dead) newAction(g_w[s][i].gid, AT_Win, 0, g_w[s][i].x, g_w[s][i].y);
}

API int GetResultBuffSize() { return (int)sizeof(g_act); }
API void NewClearWarriorDesc() { memset(g_w, 0, sizeof(g_w)); memset(g_count, 0, sizeof(g_count)); }
API int AddWarriorDesc(int side, float force, float intel, float troops, float morale, int skill, int mili, int zhanfa,
                       float x, float y, int nation, int csvid, int level, int prio, int gender, int ability,
                       float range, float speed, int created) {
    if (side < 0 || side >= MAXS || g_count[side] >= MAXW) return -1;
    Warrior *w = &g_w[side][g_count[side]];
    memset(w, 0, sizeof(*w));
    w->used = 1; w->side = side; w->gid = side * ID_RANGE + g_count[side]++;
    w->force = w->baseForce = force; w->intel = w->baseIntel = intel;
    w->hp = w->hpInit = troops * (g_hpTroopsCoef > 0 ? g_hpTroopsCoef : 1);
    w->morale = morale; w->skill = skill; w->mili = mili; w->zhanfa = zhanfa; w->x = x; w->y = y;
    w->nation = nation; w->csvid = csvid; w->level = level; w->prio = prio; w->gender = gender;
    w->ability = ability; w->range = range; w->speed = speed; w->created = created;
    w->dirx = side == 0 ? 1.0f : -1.0f;
    return w->gid;
}
API void AddWarriorPassives(int gid, int id) { Warrior *w = byGid(gid); if (w && w->npass < 8) w->passives[w->npass++] = id; }
API void AddDamageParams(int id, float defForceCoef, float hpTroopsCoef, float h2h, float archer, float archerLong,
                         float skillRadius, float moralIncrease, float qiangjian, float p1, float p2, float p3,
                         float ratio, float sputter, float realDamage) {
    g_defForceCoef = defForceCoef; g_hpTroopsCoef = hpTroopsCoef; g_h2hRadius = h2h; g_archerRadius = archer;
    g_moralIncrease = moralIncrease;
}
API void AddSkillDescList(int id, int idx, int weather, int exType, int exCond, int target, int display, int dmgType,
                          float needMoral, int type, int range, int life, float speed, float cure, float dmg1,
                          float dmg2, float forceEff, float intelEff) {
    if (idx < 0 || idx > 1) return;
    int slot = -1;
    for (int i = 0; i < g_nskills; ++i) if (g_skills[i][0].id == id || g_skills[i][1].id == id) slot = i;
    if (slot < 0) { if (g_nskills >= MAXTAB) return; slot = g_nskills++; memset(g_skills[slot], 0, sizeof(g_skills[slot])); g_skills[slot][0].id = g_skills[slot][1].id = id; }
    SkillDesc *s = &g_skills[slot][idx];
    s->used = 1; s->id = id; s->weather = weather; s->exType = exType; s->exCond = exCond; s->target = target;
    s->display = display; s->dmgType = dmgType; s->needMoral = needMoral; s->type = type; s->range = range;
    s->life = life; s->speed = speed; s->cure = cure; s->dmg1 = dmg1; s->dmg2 = dmg2; s->forceEff = forceEff; s->intelEff = intelEff;
}
API void AddSkillCondition(int id, float begin, float end, float step, float base, float stepValue) {
    if (g_nconds >= MAXTAB) return;
    Cond *c = &g_conds[g_nconds++];
    c->id = id; c->begin = begin; c->end = end; c->step = step; c->base = base; c->stepValue = stepValue;
}
API void AddPassSkills(int id, int kind, int cond, int renew, int keep, int target, float a, int b, float c, float d,
                       float e, float f, float g, float h, float i, float j, float k, float l, float m, float n,
                       float o, float p, float q, float r, float s, float t, float u, float v) { }
API void AddPathList(int id, float x0, float z0, float x1, float z1, float x2, float z2, float x3, float z3, float x4, float z4) { }
API void AddMiliRestraint(int id, float r0, float r1, float r2) {
    if (id < 0 || id > 2) return;
    g_restraint[id][0] = r0; g_restraint[id][1] = r1; g_restraint[id][2] = r2;
}
API void AddSpecialAttack(int id, float force) { }
API void AddZhanfa(int id, int type, int path, int method, int formation, float moveSpeed) {
    if (id >= 0 && id < MAXTAB) g_zhanfaSpeed[id] = moveSpeed;
}
API void AddTechRestraint(int side, float qiangToQi, float qiToGong, float gongToQiang) {
    if (side < 0 || side > 1) return;
    g_tech[side][0] = qiangToQi; g_tech[side][1] = qiToGong; g_tech[side][2] = gongToQiang;
}
API void AddWeather(int id, float a, float b, float c, float d, float e, float f, float g, float h, float i, float j,
                    float k, float l, float m, float n, float o, float p, float q, float r, float s, float t) {
    if (g_nweather < MAXTAB) g_weatherIds[g_nweather++] = id;
}

API void Fight(int seed, int pkOpen) { /* C# bool arrives as a 4-byte BOOL */
    g_rand = (unsigned int)seed; g_round = 0; g_finished = 0; g_redWin = 0; g_nact = 0; g_curWeather = 0;
    memset(g_ndone, 0, sizeof(g_ndone));
    for (int s = 0; s < MAXS; ++s) {
        g_morale[s] = 0;
        for (int i = 0; i < g_count[s]; ++i) g_morale[s] += g_w[s][i].morale;
    }
}
API void GoNextRound(int caster) {
    g_nact = 0;
    if (g_finished) return;
    ++g_round;
    for (int s = 0; s < 2; ++s) {
        g_morale[s] += g_moralIncrease > 0 ? g_moralIncrease : 0.1f;
        if (g_morale[s] > 12) g_morale[s] = 12;
    }
    /* the red player's request, then the queued casts of this round, then the sides that cast by themselves */
    Warrior *c = byGid(caster);
    if (c) castSkill(c);
    for (int s = 0; s < MAXS; ++s)
        for (int i = 0; i < g_nqueued[s]; ++i)
            if (g_queued[s][i].frame == g_round) { Warrior *q = byGid(g_queued[s][i].caster); if (q) castSkill(q); }
    for (int s = 0; s < 2; ++s) {
        if (g_manual[s] || g_nqueued[s] > 0) continue;
        Warrior *best = 0;
        for (int i = 0; i < g_count[s]; ++i) {
            Warrior *w = &g_w[s][i];
            SkillDesc *sk = skillOf(w->skill, 0);
            if (w->used && !w->dead && sk && sk->needMoral > 0 && g_morale[s] >= sk->needMoral && (!best || w->prio > best->prio)) best = w;
        }
        if (best) castSkill(best);
    }
    for (int s = 0; s < 2; ++s)
        for (int i = 0; i < g_count[s]; ++i)
            if (g_w[s][i].used && !g_w[s][i].dead) fightStep(&g_w[s][i]);
    if (aliveCount(1) == 0) finish(1);
    else if (aliveCount(0) == 0) finish(0);
    else if (g_round >= (g_limitRound > 0 ? g_limitRound : 300)) finish(hpLeft(0) > hpLeft(1));
}
API int GetCurResolvedRound() { return g_round; }
API int GetBattleFinished() { return g_finished; }
API int GetRedSideWin() { return g_redWin; }
API void GetSkillTime(int id, int idx, float intel, int *base, int *add) {
    SkillDesc *s = skillOf(id, idx);
    *base = s ? s->life : 0; *add = 0;
}
API void GetSkillDamage(int id, int idx, float p, float *dmg) { SkillDesc *s = skillOf(id, idx); *dmg = s ? skillDamage(s, p) : 0; }
API void GetSkillCure(int id, int idx, float intel, float *cure) { SkillDesc *s = skillOf(id, idx); *cure = s ? skillCure(s, intel) : 0; }
API void SetFramesPerSecond(int n) { g_fps = n; }
API int GetFramesPerSecond() { return g_fps; }
API int GetWarriorState(int gid, int *dead, int *flag) {
    Warrior *w = byGid(gid);
    if (!w) return 0;
    *dead = w->dead != 0; *flag = w->created;
    return 1;
}
API void SetPlayerManual(int side, int manual) { if (side >= 0 && side < MAXS) g_manual[side] = manual; }
API void SetTroopDesc(int side, int level, int zhanli) { if (side >= 0 && side < MAXS) g_zhanliLevel[side] = level; }
API void CreateNewTroop(int gid) { Warrior *w = byGid(gid); if (w) w->created = 0; }
API void GetRedSideSkillTagets(int gid, int idx, int *side, int *mask, int *center, int *posNeg) {
    Warrior *w = byGid(gid);
    SkillDesc *s = skillOf(w ? w->skill : -1, idx);
    *side = 0; *mask = 0; *center = -1; *posNeg = 0;
    if (!w || !s) return;
    int own = s->cure > 0 || (s->type & STB_Strenthen);
    Warrior *c = nearestEnemy(w);
    *side = own ? w->side : enemyOf(w->side); *posNeg = own ? 1 : -1; *center = c ? c->gid : -1;
    for (int i = 0; i < g_count[*side] && i < 31; ++i) {
        Warrior *t = &g_w[*side][i];
        if (!t->used || t->dead) continue;
        if (!own && c && t != c && (s->range <= 0 || dist(t, c) > s->range)) continue;
        *mask |= 1 << i;
    }
}
API int GetWarriorCount(int side) { return side >= 0 && side < MAXS ? g_count[side] : 0; }
API int GetActionCount() { return g_nact; }
API void GetActionBaseInfo(int i, int *wid, int *type, int *value) {
    if (i < 0 || i >= g_nact) return;
    *wid = g_act[i].wid; *type = g_act[i].type; *value = g_act[i].value;
}
API void GetActionPosInfo(int i, float *x, float *y) { if (i >= 0 && i < g_nact) { *x = g_act[i].x; *y = g_act[i].y; } }
API int GetActionTargetsCount(int i) { return i >= 0 && i < g_nact ? g_act[i].ntgt : 0; }
API void GetActionTarget(int i, int j, int *skillIndex, int *id, float *v) {
    if (i < 0 || i >= g_nact || j < 0 || j >= g_act[i].ntgt) return;
    *skillIndex = g_act[i].tgt[j].skillIndex; *id = g_act[i].tgt[j].id; *v = g_act[i].tgt[j].value;
}
API float GetHP(int gid) { Warrior *w = byGid(gid); return w ? (w->hp > 0 ? w->hp : 0) : 0; }
API float GetMorale(int side) { return side >= 0 && side < MAXS ? g_morale[side] : 0; }
API float GetForce(int gid) { Warrior *w = byGid(gid); return w ? w->force : 0; }
API float GetBasicForce(int gid) { Warrior *w = byGid(gid); return w ? w->baseForce : 0; }
API float GetForceImpact(int gid) { Warrior *w = byGid(gid); return w && w->baseForce != 0 ? w->force / w->baseForce : 1; }
API float GetIntelligence(int gid) { Warrior *w = byGid(gid); return w ? w->intel : 0; }
API float GetBasicIntelligence(int gid) { Warrior *w = byGid(gid); return w ? w->baseIntel : 0; }
API float GetIntelligenceImpact(int gid) { Warrior *w = byGid(gid); return w && w->baseIntel != 0 ? w->intel / w->baseIntel : 1; }
API void SetOpenedWarriorCount(int red, int blue) { g_opened[0] = red; g_opened[1] = blue; }
API void GetBattleStars(int *stars, int *troopScore, int *miliScore) {
    float left = hpLeft(0);
    *stars = !g_finished || !g_redWin ? 0 : (left >= 2.0f / 3 ? 3 : (left >= 1.0f / 3 ? 2 : 1));
    /* the result screen's stars beyond the win: two for the troops left, two for the warriors left */
    *troopScore = *stars == 0 ? 0 : *stars - 1;
    *miliScore = *stars == 0 ? 0 : (aliveCount(0) == g_count[0] ? 2 : (aliveCount(0) * 2 >= g_count[0] ? 1 : 0));
}
API void SetDrumHits(int side, int hits) { if (side >= 0 && side < MAXS) g_drums[side] = hits; }
API int GetDrumHits(int side) { return side >= 0 && side < MAXS ? g_drums[side] : 0; }
API void AddSkillCastInfo(int side, int frame, int caster) {
    if (side < 0 || side >= MAXS || g_nqueued[side] >= MAXCAST) return;
    g_queued[side][g_nqueued[side]].frame = frame; g_queued[side][g_nqueued[side]++].caster = caster;
}
API void ClearSkillCastInfo() { memset(g_nqueued, 0, sizeof(g_nqueued)); memset(g_ndone, 0, sizeof(g_ndone)); }
API int GetSkillCastCount(int side) { return side >= 0 && side < MAXS ? g_ndone[side] : 0; }
API void GetSkillCastItem(int side, int i, int *frame, int *caster) {
    if (side < 0 || side >= MAXS || i < 0 || i >= g_ndone[side]) return;
    *frame = g_done[side][i].frame; *caster = g_done[side][i].caster;
}
API void SetNeutralBelong(int side) { g_neutralBelong = side; }
API float GetWarriorDirectX(int gid) { Warrior *w = byGid(gid); return w ? w->dirx : 0; }
API float GetWarriorDirectY(int gid) { Warrior *w = byGid(gid); return w ? w->diry : 0; }
API void SetZhanliLevel(int side, int level) { if (side >= 0 && side < MAXS) g_zhanliLevel[side] = level; }
API int GetWeatherID() { return g_curWeather; }
API void SetLimitRound(int n) { g_limitRound = n; }
API void SetRunMode(int mode) { g_runMode = mode; g_manual[0] = (mode & RM_MANUAL) ? 1 : 0; }
API void SetTargetPos(int gid, int dir) { Warrior *w = byGid(gid); if (w) { w->dirx = dir < 0 ? -1.0f : 1.0f; w->diry = 0; } }
API int CreateEquipment(int lifeRound, float x, float y) { return ++g_equipId; }
API void AddEquipmentEffectAPI(int id, int type, int life, float effect, int findType, int findSide, int maxTarget,
                               float range, float x, float y, float p1, float p2, float p3, float p4, float p5,
                               float p6, float p7, float p8, float p9, float p10) { }
API void AddEquipmentTrigger(int id, int type, int findType, int findSide, int maxTarget, float range, float x, float y, float p) { }
API void ClearEquipments() { g_equipId = 0; }
API int GetSideAPI(int gid) { Warrior *w = byGid(gid); return w ? w->side : gid / ID_RANGE; }
API int GetMilitypeAPI(int gid) { Warrior *w = byGid(gid); return w ? w->mili : 0; }
API void RemoveEquipment(int id) { }
