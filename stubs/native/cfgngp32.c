/*
 * Stand-in for cfgngp32, the native configuration library of NI-488.2 GPIB cards.
 * The interface entries live in a store folder named by the setting IO_CONFIG_DIR (default:
 * ioconfig in the current folder): one folder per interface section, one file per value holding
 * the value as text. The cards present are the board numbers listed in the setting GPIB_BOARDS.
 * Every call reads the settings afresh.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

struct intf_entry
{
	char name[32];
	char visa_name[32];
	char visa_intf_type[5];
	int lu;
	int boardNumber;
	int busAddress;
	int systemController;
	int startWithRENTrue;
	int iopenTimeout;
	int irqLoopDelay;
	int icloseDelay;
};

#define VALIDATE_OK 1
#define VALIDATE_ERROR 0
#define VALIDATE_CARD_MISSING -1
#define MAX_BOARDS 32

static const char *store_dir(void)
{
	const char *dir = getenv("IO_CONFIG_DIR");
	return dir != NULL && dir[0] != '\0' ? dir : "ioconfig";
}

static void value_path(char *path, size_t size, const char *section, const char *value)
{
	if (value == NULL)
		snprintf(path, size, "%s/%s", store_dir(), section);
	else
		snprintf(path, size, "%s/%s/%s", store_dir(), section, value);
}

static int section_exists(const char *section)
{
	char path[1024];
	struct stat info;
	if (section == NULL || section[0] == '\0' || strchr(section, '/') != NULL)
		return 0;
	value_path(path, sizeof path, section, NULL);
	return stat(path, &info) == 0 && S_ISDIR(info.st_mode);
}

static int read_text(const char *section, const char *value, char *text, size_t size)
{
	char path[1024];
	FILE *file;
	value_path(path, sizeof path, section, value);
	text[0] = '\0';
	file = fopen(path, "r");
	if (file == NULL)
		return 0;
	if (fgets(text, (int)size, file) == NULL)
		text[0] = '\0';
	fclose(file);
	text[strcspn(text, "\r\n")] = '\0';
	return 1;
}

static int read_int(const char *section, const char *value, int missing)
{
	char text[64];
	return read_text(section, value, text, sizeof text) ? atoi(text) : missing;
}

static void write_text(const char *section, const char *value, const char *text)
{
	char path[1024];
	FILE *file;
	value_path(path, sizeof path, section, value);
	file = fopen(path, "w");
	if (file == NULL)
		return;
	fprintf(file, "%s\n", text);
	fclose(file);
}

static void write_int(const char *section, const char *value, int number)
{
	char text[32];
	snprintf(text, sizeof text, "%d", number);
	write_text(section, value, text);
}

static void write_entry(const char *section, const struct intf_entry *info)
{
	write_text(section, "SiclName", info->name);
	write_text(section, "VisaName", info->visa_name);
	write_text(section, "VisaIntfType", info->visa_intf_type);
	write_int(section, "LogicalUnit", info->lu);
	write_int(section, "BoardNumber", info->boardNumber);
	write_int(section, "BusAddress", info->busAddress);
	write_int(section, "SystemController", info->systemController);
	write_int(section, "StartWithRENTrue", info->startWithRENTrue);
	write_int(section, "IopenTimeout", info->iopenTimeout);
	write_int(section, "IrqLoopDelay", info->irqLoopDelay);
	write_int(section, "IcloseDelay", info->icloseDelay);
}

/* Fills names with the sections of the store; answers their count. */
static int list_sections(char names[][256], int max)
{
	int count = 0;
	struct dirent *item;
	DIR *dir = opendir(store_dir());
	if (dir == NULL)
		return 0;
	while ((item = readdir(dir)) != NULL)
	{
		if (item->d_name[0] == '.' || !section_exists(item->d_name))
			continue;
		if (names != NULL && count < max)
			snprintf(names[count], 256, "%s", item->d_name);
		count++;
	}
	closedir(dir);
	return count;
}

/* Fills boards with the board numbers listed in GPIB_BOARDS; answers their count. */
static int present_boards(int *boards)
{
	const char *list = getenv("GPIB_BOARDS");
	char *end;
	int count = 0;
	while (list != NULL && *list != '\0')
	{
		if (*list < '0' || *list > '9')
		{
			list++;
			continue;
		}
		long board = strtol(list, &end, 10);
		if (count < MAX_BOARDS)
			boards[count++] = (int)board;
		list = end;
	}
	return count;
}

/* Fills boards with the present boards that no section uses; answers their count. */
static int unconfigured_boards(int *boards)
{
	static char names[256][256];
	int sectionBoards[256];
	int present[MAX_BOARDS];
	int sections = list_sections(names, 256);
	int presentCount = present_boards(present);
	int count = 0, board, i;
	if (sections > 256)
		sections = 256;
	for (i = 0; i < sections; i++)
		sectionBoards[i] = read_int(names[i], "BoardNumber", -1);
	for (board = 0; board < presentCount; board++)
	{
		int used = 0;
		for (i = 0; i < sections; i++)
			used |= sectionBoards[i] == present[board];
		for (i = 0; i < count; i++)
			used |= boards[i] == present[board];
		if (!used)
			boards[count++] = present[board];
	}
	return count;
}

static int board_present(int board)
{
	int present[MAX_BOARDS];
	int count = present_boards(present), i;
	for (i = 0; i < count; i++)
		if (present[i] == board)
			return 1;
	return 0;
}

int initialize_dll(void)
{
	return 1;
}

void uninitialize_dll(void)
{
}

int get_version(void)
{
	return 100;
}

int get_interface_count(void)
{
	return list_sections(NULL, 0);
}

int valid_existing_interface_entry(const char *intfSectionName)
{
	return section_exists(intfSectionName);
}

int get_unconfigured_interface_count(void)
{
	int boards[MAX_BOARDS];
	return unconfigured_boards(boards);
}

int get_unconfigured_interface(int whichIndex, struct intf_entry *siclInfo)
{
	int boards[MAX_BOARDS];
	int count = unconfigured_boards(boards);
	if (whichIndex < 0 || whichIndex >= count)
		return 0;
	memset(siclInfo, 0, sizeof *siclInfo);
	snprintf(siclInfo->name, sizeof siclInfo->name, "gpib%d", boards[whichIndex]);
	snprintf(siclInfo->visa_name, sizeof siclInfo->visa_name, "GPIB%d", boards[whichIndex]);
	strcpy(siclInfo->visa_intf_type, "GPIB");
	siclInfo->lu = boards[whichIndex];
	siclInfo->boardNumber = boards[whichIndex];
	siclInfo->iopenTimeout = 5000;
	siclInfo->irqLoopDelay = 5000;
	siclInfo->icloseDelay = 10;
	return 1;
}

int add_interface_entry(struct intf_entry *info, char **sicl_status_pointer)
{
	char path[1024];
	*sicl_status_pointer = NULL;
	if (info->name[0] == '\0' || strchr(info->name, '/') != NULL || section_exists(info->name))
		return 0;
	mkdir(store_dir(), 0755);
	value_path(path, sizeof path, info->name, NULL);
	if (mkdir(path, 0755) != 0)
		return 0;
	write_entry(info->name, info);
	return 1;
}

int read_interface_entry(const char *intfSectionName, struct intf_entry *info)
{
	if (!section_exists(intfSectionName))
		return 0;
	read_text(intfSectionName, "SiclName", info->name, sizeof info->name);
	read_text(intfSectionName, "VisaName", info->visa_name, sizeof info->visa_name);
	read_text(intfSectionName, "VisaIntfType", info->visa_intf_type, sizeof info->visa_intf_type);
	info->lu = read_int(intfSectionName, "LogicalUnit", 0);
	info->boardNumber = read_int(intfSectionName, "BoardNumber", 0);
	info->busAddress = read_int(intfSectionName, "BusAddress", 0);
	info->systemController = read_int(intfSectionName, "SystemController", 0);
	info->startWithRENTrue = read_int(intfSectionName, "StartWithRENTrue", 0);
	info->iopenTimeout = read_int(intfSectionName, "IopenTimeout", 0);
	info->irqLoopDelay = read_int(intfSectionName, "IrqLoopDelay", 0);
	info->icloseDelay = read_int(intfSectionName, "IcloseDelay", 0);
	return 1;
}

int update_interface_entry(const char *intfSectionName, struct intf_entry *info)
{
	if (!section_exists(intfSectionName))
		return 0;
	write_entry(intfSectionName, info);
	return 1;
}

int delete_interface_entry(const char *intfSectionName, int valid_entry)
{
	char path[1024];
	char dirPath[1024];
	struct dirent *item;
	DIR *dir;
	(void)valid_entry;
	if (!section_exists(intfSectionName))
		return 0;
	value_path(dirPath, sizeof dirPath, intfSectionName, NULL);
	dir = opendir(dirPath);
	while (dir != NULL && (item = readdir(dir)) != NULL)
	{
		if (item->d_name[0] == '.')
			continue;
		value_path(path, sizeof path, intfSectionName, item->d_name);
		unlink(path);
	}
	if (dir != NULL)
		closedir(dir);
	return rmdir(dirPath) == 0;
}

/* VALIDATE_ERROR where the section is missing or holds no board number. */
int validate_interface_status(const char *intfSectionName)
{
	char text[64];
	char *end;
	long board;
	if (!section_exists(intfSectionName) || !read_text(intfSectionName, "BoardNumber", text, sizeof text))
		return VALIDATE_ERROR;
	board = strtol(text, &end, 10);
	if (end == text || *end != '\0')
		return VALIDATE_ERROR;
	return board_present((int)board) ? VALIDATE_OK : VALIDATE_CARD_MISSING;
}

int auto_config(void)
{
	struct intf_entry info;
	char *status;
	int added = 0;
	while (get_unconfigured_interface(0, &info) && add_interface_entry(&info, &status))
		added++;
	return added;
}
